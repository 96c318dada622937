/*
 * Wraps a native closed-caption error object behind a managed handle. swigCPtr holds the native
 * pointer, and swigCMemOwn records whether this wrapper must delete it. Every query passes
 * swigCPtr to a ModulePINVOKE entry point and then rethrows any exception the native side left
 * pending. Disposal, whether explicit or from the finalizer, deletes an owned object at most once
 * and then zeroes the handle.
 */
namespace Obratia.Dib {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CClosedCaptionError : CObject, IDisposable {
  /// <summary>
  /// Native pointer tied to this wrapper, so the wrapper stays reachable during a native call;
  /// zeroed once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; it is cleared before
  /// the delete call.
  /// </summary>
  protected bool swigCMemOwn;

  public CClosedCaptionError(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null straight through to native
  /// calls.
  /// </summary>
  public static HandleRef getCPtr(CClosedCaptionError obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CClosedCaptionError() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops Dispose and the finalizer from deleting twice; a second call finds the zero
  /// handle and does nothing. A non-owning wrapper only forgets its pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CClosedCaptionError(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CClosedCaptionError_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty here, so the reference is left exactly as passed.
  /// </summary>
  public static void AutoUpcast(ref CClosedCaptionError dibObject) {
  }

  public static CClosedCaptionError Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Acquired first because the new wrapper is created as owner and will hand the same native
    // object to delete_ when disposed, while dibObject still refers to it.
    dibObject.Acquire();
    CClosedCaptionError up = new CClosedCaptionError(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref up);
    return up;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public virtual Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CClosedCaptionError_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    // A native error is recorded as pending and rethrown here once the call returns, so the Result
    // built above is dropped instead of returned.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CClosedCaptionError_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CClosedCaptionError_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CClosedCaptionError_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CClosedCaptionError_ToString(swigCPtr);
    // A zero pointer from native gives null; otherwise the returned CString owns the pointer.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CClosedCaptionError_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CClosedCaptionError_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CClosedCaptionError_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
