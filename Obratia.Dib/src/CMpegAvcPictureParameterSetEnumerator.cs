/*
 * Wraps a native enumerator over picture parameter sets so managed code can walk it through
 * IEnumerator or foreach. Each wrapper holds a HandleRef to the native object and a flag saying
 * whether disposing the wrapper deletes that object. Reset, MoveNext and GetCurrent forward to the
 * native cursor, and after each native call any pending native error is rethrown as a managed
 * exception. GetEnumerator returns this same instance, so every enumeration shares one native
 * cursor, and a second pass is not rewound unless Reset is called.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <c>CMpegAvcPictureParameterSetEnumerator</c>  .NET class.
public class CMpegAvcPictureParameterSetEnumerator : Obratia.Dib.CObject, System.Collections.Generic.IEnumerator<Obratia.Dib.CMpegAvcPictureParameterSet>, System.Collections.Generic.IEnumerable<Obratia.Dib.CMpegAvcPictureParameterSet> {
  /// <summary>
  /// Pointer to the native enumerator; Dispose replaces it with a zero handle, and later calls pass
  /// that zero handle to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <exclude/>
  protected bool swigCMemOwn;

  /// <exclude/>
  public CMpegAvcPictureParameterSetEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    // With cMemoryOwn false, Dispose only drops the handle and leaves the native object alive.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <exclude/>
  public static HandleRef getCPtr(CMpegAvcPictureParameterSetEnumerator obj) {
    // A null wrapper maps to a zero handle, so the native call receives a zero pointer and no
    // NullReferenceException is raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <exclude/>
  ~CMpegAvcPictureParameterSetEnumerator() {
    // The finalizer deletes the native object only if the wrapper still owns it.
    Dispose(false);
  }

  /// <exclude/>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <exclude/>
  protected virtual void Dispose(bool disposing) {
    // The lock stops an explicit Dispose and the finalizer, or two Dispose calls, from both
    // deleting the object. The flag is cleared before the delete, so a repeated call skips it.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAvcPictureParameterSetEnumerator(swigCPtr);
        }
        // The handle is zeroed even when the object was not owned, so the wrapper stops referring
        // to memory it does not control.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <exclude/>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegAvcPictureParameterSetEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <exclude/>
  object System.Collections.IEnumerator.Current {
    get {
      // Each read goes through GetCurrent and builds a new owning wrapper, so two reads give two
      // distinct managed objects.
      return GetCurrent();
    }
  }

  /// <exclude/>
  public Obratia.Dib.CMpegAvcPictureParameterSet Current {
    get {
      return GetCurrent();
    }
  }

  /// <exclude/>
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    // Returning this makes nested or repeated foreach loops over one instance share and advance
    // the same cursor.
    return this;
  }

  /// <exclude/>
  public System.Collections.Generic.IEnumerator<Obratia.Dib.CMpegAvcPictureParameterSet> GetEnumerator() {
    return this;
  }

  public virtual
 void Reset() {
    ModulePINVOKE.CMpegAvcPictureParameterSetEnumerator_Reset(swigCPtr);
    // A native error is stored as pending during the call and rethrown here, after the call
    // returns.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual
 bool MoveNext() {
    bool ret = ModulePINVOKE.CMpegAvcPictureParameterSetEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual
 Obratia.Dib.CMpegAvcPictureParameterSet GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcPictureParameterSetEnumerator_GetCurrent__SWIG_0(swigCPtr);
    // A zero pointer becomes null. Any other pointer gets a wrapper that owns it and deletes it on
    // Dispose.
    Obratia.Dib.CMpegAvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CMpegAvcPictureParameterSet(cPtr, true);
    Obratia.Dib.CMpegAvcPictureParameterSet.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual
 Obratia.Dib.Result GetCurrent(out Obratia.Dib.CMpegAvcPictureParameterSet item) {
    // Eight bytes hold one pointer on both 32-bit and 64-bit processes. The native call writes its
    // out value into this slot.
    IntPtr item_dibIn = Marshal.AllocHGlobal(8);
    HandleRef item_dibInRef = new HandleRef(item_dibIn, item_dibIn);
    
    // Zeroing the slot first makes item null if the native call never writes to it.
    Marshal.WriteIntPtr(item_dibIn, IntPtr.Zero);
    try {
      Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CMpegAvcPictureParameterSetEnumerator_GetCurrent__SWIG_1(swigCPtr, item_dibInRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // The finally block runs even when the pending-error check throws. The buffer is therefore
      // always freed, and item is always assigned, as an out parameter requires.
      IntPtr item_dibOutPtr = Marshal.ReadIntPtr(item_dibIn);
      Marshal.FreeHGlobal(item_dibIn);
      if (item_dibOutPtr == IntPtr.Zero) {
        item = null;
      } else {
        item = new Obratia.Dib.CMpegAvcPictureParameterSet(item_dibOutPtr, true);
        Obratia.Dib.CMpegAvcPictureParameterSet.AutoUpcast(ref item);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegAvcPictureParameterSetEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegAvcPictureParameterSetEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegAvcPictureParameterSetEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Obratia.Dib.CString ToString() {
    // A zero pointer yields null instead of an empty string wrapper.
    IntPtr cPtr = ModulePINVOKE.CMpegAvcPictureParameterSetEnumerator_ToString(swigCPtr);
    Obratia.Dib.CString ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CString(cPtr, true);
    Obratia.Dib.CString.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a reference to the underlying object.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegAvcPictureParameterSetEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Releases the underlying object.
  /// </summary>
  public void Release() {
    ModulePINVOKE.CMpegAvcPictureParameterSetEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the references for the memory object.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegAvcPictureParameterSetEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
