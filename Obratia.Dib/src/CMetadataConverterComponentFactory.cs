/*
 * Wraps a native factory object behind a HandleRef, so managed code can ask for its type, hash,
 * text form and reference count. Each member passes swigCPtr to a ModulePINVOKE entry point. It
 * then rethrows any exception the native side left pending, so failures show up as managed
 * exceptions once the call returns. Whether Dispose acts on the native object depends on the
 * ownership flag given to the constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMetadataConverterComponentFactory : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper owns the native object; Dispose clears it before acting on it, so
  /// ownership is handled at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CMetadataConverterComponentFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMetadataConverterComponentFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMetadataConverterComponentFactory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops Dispose and the finalizer from running this at the same time. A non-owning
  /// wrapper, like the one GetFactory returns, only resets swigCPtr to a zero handle. An owning one
  /// throws MethodAccessException instead, with swigCMemOwn already false, so a second call just
  /// resets the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMetadataConverterComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMetadataConverterComponentFactory_GetCObjectType(swigCPtr);
    // The return value is read before the check, but it is discarded when the native side left an
    // exception pending.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMetadataConverterComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMetadataConverterComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMetadataConverterComponentFactory_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMetadataConverterComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMetadataConverterComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMetadataConverterComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
