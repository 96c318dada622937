/*
 * Exposes a native cursor over ICC tags as a .NET enumerator that is also its own enumerable, so
 * it can be used directly in foreach and LINQ. MoveNext, Reset and GetCurrent each call into
 * ModulePINVOKE and rethrow any pending native error. GetEnumerator returns this object, so every
 * loop over it shares one cursor position. A foreach disposes the enumerator when it exits, and
 * that deletes an owned native enumerator. Each read of Current builds a new owning CIccTag.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CIccTagEnumerator : CObject, System.Collections.Generic.IEnumerator< CIccTag >, System.Collections.Generic.IEnumerable< CIccTag > {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CIccTagEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CIccTagEnumerator obj)
  {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CIccTagEnumerator()
  {
    Dispose(false);
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing)
  {
    // The lock stops concurrent Dispose calls from both deleting the native enumerator.
    lock(this)
    {
      if (swigCPtr.Handle != IntPtr.Zero)
      {
        if (swigCMemOwn)
        {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CIccTagEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CIccTagEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  object System.Collections.IEnumerator.Current
  {
    get
    {
      return GetCurrent();
    }
  }

  public CIccTag Current
  {
    get
    {
      // Each access wraps the native current item in a new owning CIccTag. Repeated reads
      // therefore give separate wrappers, and each one needs disposing.
      return GetCurrent();
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator( )
  {
    // Returns this object rather than a fresh cursor, so a second loop continues from the current
    // position unless Reset is called first.
    return this;
  }

  public System.Collections.Generic.IEnumerator< CIccTag > GetEnumerator( )
  {
    // Returns the same object again. Once a foreach has finished, its Dispose has zeroed swigCPtr,
    // and later calls on this instance pass a zero handle.
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CIccTagEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CIccTagEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CIccTag GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CIccTagEnumerator_GetCurrent__SWIG_0(swigCPtr);
    // A zero pointer gives null instead of a wrapper.
    CIccTag ret = (cPtr == IntPtr.Zero) ? null : new CIccTag(cPtr, true);
    CIccTag.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetCurrent(out CIccTag item) {
    // Uses the same out-pointer pattern as CIccTag.Read: a zeroed eight-byte slot is read back in
    // finally. The buffer is freed and item is set even when a native error is rethrown.
    IntPtr ptr = Marshal.AllocHGlobal(8);
    HandleRef item_ptr = new HandleRef(ptr, ptr);
    Marshal.WriteIntPtr(ptr, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CIccTagEnumerator_GetCurrent__SWIG_1(swigCPtr, item_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr item_ptr_ptr = Marshal.ReadIntPtr(ptr);
      Marshal.FreeHGlobal(ptr);
      if (item_ptr_ptr == IntPtr.Zero) {
        item = null;
      } else {
        item = new CIccTag(item_ptr_ptr, true);
        CIccTag.AutoUpcast(ref item);
      }
    }
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CIccTagEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CIccTagEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CIccTagEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CIccTagEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CIccTagEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CIccTagEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CIccTagEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
