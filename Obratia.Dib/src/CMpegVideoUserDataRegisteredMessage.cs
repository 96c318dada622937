/*
 * Wraps a native user-data-registered message behind a managed handle. Each getter, setter and
 * Read/Write call is forwarded through ModulePINVOKE, and any exception the native side left
 * pending is then rethrown in managed code. swigCPtr holds the native pointer and swigCMemOwn
 * records whether this wrapper must delete it; the constructors, Dispose, the finalizer and Upcast
 * all work through those two fields. Read and Write exchange data with a CMpegVideoSeiMessage,
 * while the country code and payload can also be set directly; setters report their outcome as a
 * Result rather than by throwing.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpegVideoUserDataRegisteredMessage : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this wrapper. HandleRef keeps the wrapper reachable while a native call
  /// that uses it is running. Dispose replaces it with a zero handle, so later calls pass a null
  /// pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must run the native delete. Dispose clears it before deleting, so
  /// a second Dispose or the finalizer skips the delete.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpegVideoUserDataRegisteredMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegVideoUserDataRegisteredMessage obj) {
    // A null wrapper maps to a zero handle, so native functions receive a null pointer rather than
    // the wrapper throwing a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CMpegVideoUserDataRegisteredMessage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises concurrent Dispose calls so the delete runs at most once. The handle is
    // zeroed even when the wrapper never owned it, so a borrowed wrapper also stops referring to
    // the native object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ModulePINVOKE.delete_CMpegVideoUserDataRegisteredMessage(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpegVideoUserDataRegisteredMessage dibObject) {
  }

  /// <summary>
  /// No type check is made: the interface pointer of dibObject is taken as this type's pointer, so
  /// callers must already know dibObject is one, for example via IsType.
  /// </summary>
  public static CMpegVideoUserDataRegisteredMessage Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire runs before the owning wrapper is built, because that wrapper will call the native
    // delete on dispose while dibObject keeps its own hold on the same object.
    dibObject.Acquire();
    CMpegVideoUserDataRegisteredMessage theDerivedObject = new CMpegVideoUserDataRegisteredMessage(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref theDerivedObject);
    return theDerivedObject;
  }
  public object DebugProperties => Obratia.Dib.Module.DebugProperties.Create(this);

  public CMpegVideoUserDataRegisteredMessage() : this(ModulePINVOKE.new_CMpegVideoUserDataRegisteredMessage(), true) {
    // Every method here repeats this check right after its native call, so a native failure
    // surfaces as a managed exception instead of a bad value.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetCountryCode() {
    byte ret = ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_GetCountryCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCountryCode(byte value) {
    // The native result is wrapped with ownership true, so the returned Result frees it when
    // disposed.
    Result ret = new Result(ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_SetCountryCode(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetPayload() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_GetPayload(swigCPtr);
    // A zero pointer gives null rather than an empty array. Otherwise the caller receives an
    // owning wrapper and should dispose it.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPayload(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_SetPayload(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read fills this object from the given SEI message; Write serialises this object into it. Both
  /// report through Result, and a null message is passed to native code as a null pointer.
  /// </summary>
  public Result Read(CMpegVideoSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_Read(swigCPtr, CMpegVideoSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CMpegVideoSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_Write(swigCPtr, CMpegVideoSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegVideoUserDataRegisteredMessage_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
