/*
 * Wraps a native enumerator of CVariant values so it can be used through the .NET enumerator and
 * enumerable interfaces. The object holds a native pointer and an ownership flag; Dispose or the
 * finalizer deletes the native object only when the wrapper owns it, then zeroes the pointer.
 * MoveNext, Reset and both GetCurrent overloads forward to the native enumerator and then rethrow
 * any exception the native side left pending. GetEnumerator hands back this same instance, so
 * every enumeration shares one cursor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Obratia.Dib {
public class CVariantEnumerator : CObject, System.Collections.Generic.IEnumerator<CVariant>, System.Collections.Generic.IEnumerable<CVariant> {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable during each native
  /// call; it holds a zero handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on disposal.
  /// </summary>
  protected bool swigCMemOwn;

  public CVariantEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// throwing here.
  /// </summary>
  public static HandleRef getCPtr(CVariantEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, so only the native object is released, not other managed state.
  /// </summary>
  ~CVariantEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  //A Dispose method that frees the associated unmanaged memory.
  protected virtual void Dispose(bool disposing)  
  {
      //Implements the Dispose and Finalizable design pattern to cleanly close resources.
    lock(this) {
      // The zero check makes repeated Dispose calls, or a finalizer run after Dispose, do nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before deleting, so the native delete can run at most once.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVariantEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CVariantEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  object System.Collections.IEnumerator.Current {
    get {
      return GetCurrent();
    }
  }

  public CVariant Current { 
    get {
      return GetCurrent();
    }
  }

  /// <summary>
  /// Both GetEnumerator methods return this object, not a fresh enumerator.
  /// </summary>
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return this;
  }

  public System.Collections.Generic.IEnumerator<CVariant> GetEnumerator() {
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CVariantEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    // Every native call is followed by this check, which turns an error raised on the native side
    // into a managed exception.
    bool ret = ModulePINVOKE.CVariantEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CVariant GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CVariantEnumerator_GetCurrent__SWIG_0(swigCPtr);
    // A zero pointer becomes null; otherwise the new wrapper owns the returned native object.
    CVariant ret = IntPtr.Zero == cPtr ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetCurrent(out CVariant item) {
      // An 8-byte unmanaged slot, set to zero first, receives the native out pointer; it stays
      // zero if the native call writes nothing.
      IntPtr item_temp_ptr = Marshal.AllocHGlobal(8);
      HandleRef item_temp_handle = new HandleRef(item_temp_ptr, item_temp_ptr);
      Marshal.WriteIntPtr(item_temp_ptr, IntPtr.Zero);

      try {
          Result ret = new Result(ModulePINVOKE.CVariantEnumerator_GetCurrent__SWIG_1(swigCPtr, item_temp_handle), true);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();

          return ret;
      } finally {
          // This runs even when an exception is thrown, so item is always assigned and the slot is
          // always freed.
          IntPtr item_temp = Marshal.ReadIntPtr(item_temp_ptr);
          Marshal.FreeHGlobal(item_temp_ptr);

        if (IntPtr.Zero == item_temp) {
          item = null;
        } else {
          item = new CVariant(item_temp, true);
          CVariant.AutoUpcast(ref item);
        }
      }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVariantEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVariantEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVariantEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CVariantEnumerator_ToString(swigCPtr);
    CString ret = IntPtr.Zero == cPtr ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CVariantEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CVariantEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CVariantEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
