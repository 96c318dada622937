/*
 * Wraps a native enumerator that yields CMediaPropertiesExtension items, with the cursor state
 * held in the native object. The class is both enumerator and enumerable by returning itself.
 * MoveNext, Reset and Current forward to native calls, and every native call rethrows any pending
 * exception it leaves. Each item comes back as an owning wrapper passed through AutoUpcast, so it
 * may be a subtype. The finalizer and Dispose both end in Dispose(bool).
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

public class CMediaPropertiesExtensionEnumerator : CObject, IEnumerator<CMediaPropertiesExtension>, IEnumerable<CMediaPropertiesExtension>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose calls the native delete; when false, it only drops the handle.
  /// </summary>
  protected bool swigCMemOwn;

  public CMediaPropertiesExtensionEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMediaPropertiesExtensionEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// If Dispose was never called, this finalizer calls Dispose(false), so the native delete then
  /// runs on the finalizer thread.
  /// </summary>
  ~CMediaPropertiesExtensionEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Finalization is skipped once the object has been disposed explicitly.
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises Dispose calls, and zeroing the handle makes every later call a no-op.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMediaPropertiesExtensionEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// This explicit CObject member is hidden from IntelliSense. It passes the raw handle, so after
  /// Dispose it passes zero to the native call.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMediaPropertiesExtensionEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  object IEnumerator.Current {
    get {
      return GetCurrent();
    }
  }

  public CMediaPropertiesExtension Current {
    get {
      return GetCurrent();
    }
  }

  System.Collections.IEnumerator IEnumerable.GetEnumerator() {
    // Both GetEnumerator overloads return this object, not a fresh cursor. A second foreach
    // therefore continues from where the first stopped unless Reset is called. Also, foreach
    // disposes the enumerator it receives, which zeroes this object's handle.
    return this;
  }

  public IEnumerator<CMediaPropertiesExtension> GetEnumerator() {
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CMediaPropertiesExtensionEnumerator_Reset(swigCPtr);
    // The native side can leave an exception pending instead of returning an error. It is rethrown
    // here as a managed exception.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CMediaPropertiesExtensionEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CMediaPropertiesExtension GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CMediaPropertiesExtensionEnumerator_GetCurrent__SWIG_0(swigCPtr);
    // A zero pointer becomes null, and otherwise an owning wrapper is built. AutoUpcast runs
    // before the pending-exception check, so it sees the wrapper even when an exception follows.
    CMediaPropertiesExtension ret = (cPtr == IntPtr.Zero) ? null : new CMediaPropertiesExtension(cPtr, true);
    CMediaPropertiesExtension.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetCurrent(out CMediaPropertiesExtension item) {
    // This unmanaged slot receives the native out pointer and is zeroed first. If the native call
    // writes nothing, item ends up null.
    IntPtr var_item = Marshal.AllocHGlobal(8);
    HandleRef pointerref_item = new HandleRef(var_item, var_item);
    Marshal.WriteIntPtr(var_item, IntPtr.Zero);
    try {
      // The Result wrapper is created owning the returned native pointer.
      Result ret = new Result(ModulePINVOKE.CMediaPropertiesExtensionEnumerator_GetCurrent__SWIG_1(swigCPtr, pointerref_item), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr_item = Marshal.ReadIntPtr(var_item);
      Marshal.FreeHGlobal(var_item);
      if (cPtr_item == IntPtr.Zero) {
        item = null;
      } else {
        item = new CMediaPropertiesExtension(cPtr_item, true);
        CMediaPropertiesExtension.AutoUpcast(ref item);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMediaPropertiesExtensionEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMediaPropertiesExtensionEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared without override, this method hides object.GetHashCode. Calls made through an object
  /// reference, such as those from Dictionary, still reach the inherited hash, not this native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMediaPropertiesExtensionEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMediaPropertiesExtensionEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Upcast and AutoUpcast pair this call with an owning wrapper, so each wrapper holds its own
  /// native reference.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMediaPropertiesExtensionEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
 
  public void Release() {
    ModulePINVOKE.CMediaPropertiesExtensionEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
 
  public int GetReferences() {
    int ret = ModulePINVOKE.CMediaPropertiesExtensionEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
