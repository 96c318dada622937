/*
 * Wraps a native CBwfUser record for managed code. An instance is created empty, built from a
 * CXmlElement through Create, or rewrapped from any CObject through Upcast. Each accessor passes
 * the handle in swigCPtr to a ModulePINVOKE entry point and wraps a non-zero returned pointer in a
 * new owning CString, with zero giving null. It then rethrows any exception the native side left
 * pending. Disposal and the finalizer share one path, which deletes the native object only while
 * swigCMemOwn is true and then clears the handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CBwfUser : CObject, IDisposable {
  /// <summary>
  /// Native pointer kept in a HandleRef so this wrapper stays reachable during each native call; it
  /// becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object; it is set false before the delete so repeat
  /// or concurrent disposal cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  public CBwfUser(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers such as Create pass a null pointer through
  /// unchanged.
  /// </summary>
  public static HandleRef getCPtr(CBwfUser obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CBwfUser() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Whether called with disposing true or false, the body is the same. The lock and zero check
  /// make later calls no-ops, and a wrapper built with cMemoryOwn false only drops its pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBwfUser(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Gives the CObject interface pointer of the native object; Upcast on another wrapper reads
    // this to rewrap it.
    return new HandleRef(this, ModulePINVOKE.CBwfUser_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty here, so the reference passed in is left exactly as it was; the factory paths call it
  /// anyway after wrapping.
  /// </summary>
  public static void AutoUpcast(ref CBwfUser dibObject) {
  }

  /// <summary>
  /// Rewraps any CObject as a CBwfUser; no IsType check is made, so the caller decides that the
  /// object really is a user.
  /// </summary>
  public static CBwfUser Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
	CBwfUser ret = null;
	// Acquire is called on the source before a second, owning wrapper is made over the same native
	// object, so the two wrappers do not rely on one ownership.
	dibObject.Acquire();
	ret = new CBwfUser(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
	return ret;
  }

  /// <summary>
  /// Forwards to Module.DebugProperties.Create with this wrapper and returns its result as a plain
  /// object.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// A null element reaches the native side as a null pointer; a zero native result returns null,
  /// and otherwise the wrapper owns the new native object.
  /// </summary>
  public static CBwfUser Create(CXmlElement element) {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_Create(CXmlElement.getCPtr(element));
    CBwfUser ret = (cPtr == global::System.IntPtr.Zero) ? null : new CBwfUser(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates and owns a new native user; a pending native exception is thrown after the handle is
  /// already stored.
  /// </summary>
  public CBwfUser() : this(ModulePINVOKE.new_CBwfUser(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each text accessor follows this shape: every call returns a fresh owning CString, and a zero
  /// native pointer yields null rather than an empty string.
  /// </summary>
  public CString GetFullTitle() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetFullTitle(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetDirectorName() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetDirectorName(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetProductionName() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetProductionName(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetProductionAddress() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetProductionAddress(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetProductionEmailAddress() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetProductionEmailAddress(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetProductionPhoneNumber() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetProductionPhoneNumber(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetProductionNote() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetProductionNote(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetSoundMixerName() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetSoundMixerName(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetSoundMixerAddress() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetSoundMixerAddress(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapping happens before the pending-exception check, so when the native side flags an error
  /// the exception is what the caller sees, not the CString.
  /// </summary>
  public CString GetSoundMixerEmailAddress() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetSoundMixerEmailAddress(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetSoundMixerPhoneNumber() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetSoundMixerPhoneNumber(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetSoundMixerNote() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetSoundMixerNote(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three recorder accessors below return new CString wrappers in the same way as the
  /// production and sound mixer fields above.
  /// </summary>
  public CString GetAudioRecorderModel() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetAudioRecorderModel(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetAudioRecorderSerialNumber() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetAudioRecorderSerialNumber(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetAudioRecorderFirmware() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_GetAudioRecorderFirmware(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type code of this object, comparable with values passed to IsType.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CBwfUser_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CBwfUser_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides object.GetHashCode; hashing through an object
  /// reference uses the managed default.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CBwfUser_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a CString and hides object.ToString, so string formatting through object does not call
  /// this method.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfUser_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences pass straight to the native object and change no field of
  /// this wrapper, including swigCMemOwn.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CBwfUser_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CBwfUser_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CBwfUser_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
