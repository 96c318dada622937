/*
 * Wraps a native device-message object behind a HandleRef, and each method forwards to a
 * ModulePINVOKE entry point with that handle. After every call it rethrows any exception the
 * native side left pending. The swigCMemOwn flag decides whether Dispose deletes the native
 * object, and Dispose then zeroes the handle so later calls pass a null pointer. Upcast calls
 * Acquire on its source before wrapping the source's pointer with ownership. Wrappers returned by
 * GetDeviceMessage, GetResponse and ToString own their pointers too.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CDeviceMessage : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; it is cleared before the delete, so a second
  /// Dispose or the finalizer never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;
  public CDeviceMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDeviceMessage obj) {
    // A null wrapper maps to a zero handle, so native calls can take null arguments without a null
    // check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDeviceMessage() {
    // The finalizer passes false; the same cleanup runs whichever path gets there first.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes an explicit Dispose with the finalizer or another thread disposing the
    // same wrapper.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDeviceMessage(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so the object is marked disposed
        // either way.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // HandleRef ties the returned pointer to this wrapper, keeping it from collection while the
    // pointer is in use.
    HandleRef ret = new HandleRef(this, ModulePINVOKE.CDeviceMessage_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return ret;
  }

  public static void AutoUpcast(ref CDeviceMessage dibObject) {

  }

  public static CDeviceMessage Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    // The reference added here pairs with the delete that the new owning wrapper issues on
    // Dispose, leaving dibObject's own hold intact.
    dibObject.Acquire();
    CDeviceMessage ret = new CDeviceMessage(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public virtual CByteArray GetDeviceMessage() {
    IntPtr cPtr = ModulePINVOKE.CDeviceMessage_GetDeviceMessage(swigCPtr);
    // A zero pointer becomes null; otherwise the caller owns the returned wrapper and should
    // dispose it.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    // If a pending exception is thrown here, the wrapper built above is left for its finalizer to
    // clean up.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetLength() {
    int ret = ModulePINVOKE.CDeviceMessage_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CDeviceMessage GetResponse() {
    IntPtr cPtr = ModulePINVOKE.CDeviceMessage_GetResponse(swigCPtr);
    CDeviceMessage ret = (cPtr == IntPtr.Zero) ? null : new CDeviceMessage(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetResponse(CDeviceMessage response) {
    // A null response reaches the native call as a zero handle through getCPtr.
    Result ret = new Result(ModulePINVOKE.CDeviceMessage_SetResponse(swigCPtr, CDeviceMessage.getCPtr(response)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDeviceMessage_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDeviceMessage_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so a call through an object-typed reference reaches
  /// object.GetHashCode, not this method.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDeviceMessage_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Likewise this returns CString and does not override object.ToString.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CDeviceMessage_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CDeviceMessage_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CDeviceMessage_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CDeviceMessage_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
