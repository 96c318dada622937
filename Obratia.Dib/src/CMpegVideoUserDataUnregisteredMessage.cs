/*
 * Wraps a native user-data-unregistered message behind the handle in swigCPtr. Each call goes
 * through ModulePINVOKE and then rethrows any exception the native side queued in
 * SWIGPendingException. The flag swigCMemOwn decides whether Dispose or the finalizer deletes the
 * native object. Methods that return objects wrap the returned pointer with ownership set, so the
 * caller disposes those results. Read and Write hand a CMpegVideoSeiMessage to the native object
 * and report through a Result.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpegVideoUserDataUnregisteredMessage : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this message; after disposal it becomes zero, and later calls pass that
  /// zero pointer on.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Only when true does Dispose delete the native object; wrappers built with false never free it.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpegVideoUserDataUnregisteredMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so callers can pass null without a
  /// NullReferenceException here.
  /// </summary>
  public static HandleRef getCPtr(CMpegVideoUserDataUnregisteredMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpegVideoUserDataUnregisteredMessage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops the finalizer and an explicit Dispose from deleting together. The flag is
  /// cleared before the delete and the handle is zeroed after it, so a second call finds a zero
  /// handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegVideoUserDataUnregisteredMessage(swigCPtr);
        }
        // The handle is zeroed for non-owned wrappers too, so this wrapper stops referring to the
        // native object either way.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject implementation, hidden from editors. The HandleRef keeps this wrapper alive
  /// while the pointer derived from its handle is in use.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() { return new HandleRef(this, ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_CObject_GetInterfaceCPtr(swigCPtr.Handle)); }

  /// <summary>
  /// Creates a new native object and takes ownership, so Dispose deletes it; the pending check runs
  /// only after the chained constructor has stored the handle.
  /// </summary>
  public CMpegVideoUserDataUnregisteredMessage() : this(ModulePINVOKE.new_CMpegVideoUserDataUnregisteredMessage(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned Guid wraps its native value with ownership set, so disposing that Guid frees the
  /// value independently of this message.
  /// </summary>
  public Guid GetIdentifier() {
    Guid ret = new Guid(ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_GetIdentifier(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Failure comes back as a Result rather than an exception; only natively queued exceptions are
  /// thrown, so callers must inspect the Result.
  /// </summary>
  public Result SetIdentifier(Guid value) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_SetIdentifier(swigCPtr, Guid.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetPayload() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_GetPayload(swigCPtr);
    // A zero pointer yields null rather than an empty array; otherwise the new wrapper owns the
    // native array.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null buffer is passed as a zero handle via getCPtr.
  /// </summary>
  public Result SetPayload(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_SetPayload(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null message reaches the native call as a zero handle; the outcome is reported in the
  /// returned Result.
  /// </summary>
  public Result Read(CMpegVideoSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_Read(swigCPtr, CMpegVideoSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CMpegVideoSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_Write(swigCPtr, CMpegVideoSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a caller-owned CString, or null when the native call gives a zero pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release touch neither swigCMemOwn nor the handle, so an owned wrapper is still
  /// deleted on Dispose regardless of them.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegVideoUserDataUnregisteredMessage_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
