/*
 * Wraps a native protection-system object whose encryption, identifier URI and data bytes are read
 * or set through ModulePINVOKE. swigCMemOwn records ownership: Dispose, or the finalizer if
 * Dispose was never called, deletes the native object only when this wrapper owns it. Upcast turns
 * any CObject into this wrapper after taking an extra native reference. Acquire, Release and
 * GetReferences expose that reference count directly. Most calls check for a recorded native error
 * afterwards and rethrow it as a managed exception.
 */
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CPackageProtectionSystem : CObject, global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. It is protected so derived wrappers
  /// read and clear the same flag.
  /// </summary>
  protected bool swigCMemOwn;

  public CPackageProtectionSystem(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPackageProtectionSystem obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was not called, because Dispose suppresses finalization. It passes
  /// false since other managed objects may already be finalized.
  /// </summary>
  ~CPackageProtectionSystem() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises Dispose calls, including one from the finalizer thread, so the ownership
    // flag is read and cleared once. A zero handle marks the wrapper as already disposed.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageProtectionSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CPackageProtectionSystem_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CPackageProtectionSystem dibObject) {
  }

  public static CPackageProtectionSystem Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Taken before wrapping because the new wrapper owns its pointer and hands it to the delete
    // call when disposed. No IsType check is made here.
    dibObject.Acquire();
    CPackageProtectionSystem dc = new CPackageProtectionSystem(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dc);
    return dc;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public CPackageEncryption GetEncryption() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageProtectionSystem_GetEncryption(swigCPtr);
    // A zero pointer yields null. Otherwise the caller receives a new wrapper that owns its
    // pointer and should dispose it.
    CPackageEncryption ret = (cPtr == global::System.IntPtr.Zero) ? null : new CPackageEncryption(cPtr, true);
    CPackageEncryption.AutoUpcast(ref ret);
    // The native side records errors instead of throwing across the boundary, and they are
    // rethrown here after the result has been wrapped.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString GetIdentifierUri() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageProtectionSystem_GetIdentifierUri(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CByteArray GetData() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageProtectionSystem_GetData(swigCPtr);
    CByteArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetData(CByteArray data) {
    // The Result wrapper takes ownership of the native result. A null data argument is passed as a
    // zero pointer.
    Result ret = new Result(ModulePINVOKE.CPackageProtectionSystem_SetData(swigCPtr, CByteArray.getCPtr(data)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CPackageProtectionSystem_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPackageProtectionSystem_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CPackageProtectionSystem_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageProtectionSystem_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changes the native reference count that Upcast raises. Calls to Acquire need a matching
  /// Release.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CPackageProtectionSystem_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CPackageProtectionSystem_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CPackageProtectionSystem_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
