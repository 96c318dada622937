/*
 * Exposes a native service event, one entry of a service analysis, as a CObject. CObject is
 * implemented as an interface, so this class manages its own ownership flag and finalizer instead
 * of inheriting them. Property, type and string queries all forward to native code. Acquire,
 * Release and GetReferences reach the native reference count directly. Dispose deletes the native
 * object only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public

class CServiceEvent : CObject, global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared on the first Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  public CServiceEvent(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CServiceEvent obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer path runs the same cleanup with disposing false; it is skipped once Dispose has
  /// called SuppressFinalize.
  /// </summary>
  ~CServiceEvent() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock the handle is checked, the flag is cleared before the delete, and the handle is
  /// zeroed, so finalizer and explicit Dispose together still delete at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CServiceEvent(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit implementation hidden from editors; native code converts the pointer to its CObject
  /// interface view, which Upcast elsewhere relies on.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CServiceEvent_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CServiceEvent dibObject)
  {
  }

  /// <summary>
  /// Null in gives null out. The reference is acquired before the owning wrapper is made, so its
  /// later delete does not consume the caller's share.
  /// </summary>
  public static CServiceEvent Upcast(CObject dibObject)
  {
    if (dibObject == null)
        return null;

    dibObject.Acquire();
    CServiceEvent derivedObject = new CServiceEvent(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derivedObject);

    return derivedObject;
  }
  
  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  public virtual Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CServiceEvent_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CServiceEvent_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CServiceEvent_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This declaration hides object.GetHashCode rather than overriding it, so code holding the
  /// wrapper as object gets the default hash, not the native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CServiceEvent_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Likewise hides object.ToString. The returned CString is an owned native wrapper and is null
  /// when native code returns zero.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CServiceEvent_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release call native code directly, with no managed bookkeeping; GetReferences
  /// reports the native count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CServiceEvent_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CServiceEvent_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CServiceEvent_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
