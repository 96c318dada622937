/*
 * Wraps a native message object that carries a CContentLightLevel value, keeping the native
 * pointer in a HandleRef. All later operations go through ModulePINVOKE. Read and Write take
 * another message's native pointer and return an owned Result. Each native call is followed by a
 * check that rethrows any exception left pending on the native side. The getter returns a
 * non-owning wrapper around the light-level object.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpegVideoContentLightLevelInfoMessage : CObject, IDisposable {
  /// <summary>
  /// Native pointer kept with this wrapper so the wrapper is not collected while a native call is
  /// using it. It becomes a zero pointer after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether disposal deletes the native object. It is cleared first so the delete runs at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpegVideoContentLightLevelInfoMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero pointer instead of throwing.
  /// </summary>
  public static HandleRef getCPtr(CMpegVideoContentLightLevelInfoMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpegVideoContentLightLevelInfoMessage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Shared by Dispose and the finalizer under a lock. Zeroing the handle makes any repeated
  /// disposal a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegVideoContentLightLevelInfoMessage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Hands the native side the raw handle and keeps this wrapper as the owner reference of the
    // returned pointer.
    HandleRef ret = new HandleRef(this, ModulePINVOKE.CMpegVideoContentLightLevelInfoMessage_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return ret;
  }

  /// <summary>
  /// The new native object is owned by this wrapper, so Dispose or the finalizer deletes it.
  /// </summary>
  public CMpegVideoContentLightLevelInfoMessage() : this(ModulePINVOKE.new_CMpegVideoContentLightLevelInfoMessage(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CContentLightLevel GetContentLightLevel() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoContentLightLevelInfoMessage_GetContentLightLevel(swigCPtr);
    // The wrapper is built with ownership false, so disposing it does not delete the light-level
    // object. A zero pointer returns null.
    CContentLightLevel ret = (cPtr == IntPtr.Zero) ? null : new CContentLightLevel(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetContentLightLevel(CContentLightLevel lightLevel) {
    // A null lightLevel is sent to the native side as a zero pointer.
    ModulePINVOKE.CMpegVideoContentLightLevelInfoMessage_SetContentLightLevel(swigCPtr, CContentLightLevel.getCPtr(lightLevel));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result Read(CMpegVideoSeiMessage message) {
    // The returned native pointer is wrapped as an owned Result.
    Result ret = new Result(ModulePINVOKE.CMpegVideoContentLightLevelInfoMessage_Read(swigCPtr, CMpegVideoSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CMpegVideoSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoContentLightLevelInfoMessage_Write(swigCPtr, CMpegVideoSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegVideoContentLightLevelInfoMessage_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegVideoContentLightLevelInfoMessage_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides Object.GetHashCode rather than overriding it, so code holding an object reference gets
  /// the default hash.
  /// </summary>
  new public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegVideoContentLightLevelInfoMessage_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoContentLightLevelInfoMessage_ToString(swigCPtr);
    // An owned CString, or null for a zero pointer. It is passed by reference so AutoUpcast can
    // replace it.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to native code without touching swigCMemOwn or the handle.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegVideoContentLightLevelInfoMessage_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegVideoContentLightLevelInfoMessage_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The count comes straight from the native object.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegVideoContentLightLevelInfoMessage_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
