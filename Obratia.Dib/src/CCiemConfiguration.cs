/*
 * Wraps a native CCiemConfiguration object and forwards each call to a ModulePINVOKE entry point
 * through swigCPtr. After each native call the method checks for a pending native exception and
 * rethrows it. The native object is deleted only when this wrapper owns it. Deletion happens
 * either through Dispose or through the finalizer, and the lock with the cleared handle makes that
 * happen at most once. The class also implements CObject, so code elsewhere can Acquire, Release
 * and upcast it like the other wrapped types. Most settings are paired get and set calls whose
 * values are stored and checked on the native side. The indexed transcoder settings choose their
 * slot by an int index.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CCiemConfiguration : CObject, IDisposable {
  /// <summary>
  /// Zeroed on disposal; any call made after that passes a zero handle to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; cleared just before the delete so it
  /// happens once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer as given; no native call is made, so a zero pointer is accepted here.
  /// </summary>
  public CCiemConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CCiemConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was not called, since Dispose() suppresses finalization; it still
  /// deletes an owned native object.
  /// </summary>
  ~CCiemConfiguration() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after the native delete keeps the finalizer from running
  /// Dispose(false) on an already cleared handle.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the handle check make repeated or concurrent calls safe to repeat: only the first
  /// call with a live handle and ownership deletes. The disposing flag is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CCiemConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor completion and reachable only through a CObject reference. It returns a new
  /// HandleRef from the native interface pointer of the current handle, and Upcast methods wrap
  /// that pointer.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CCiemConfiguration_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Has an empty body, so it leaves the reference as it was.
  /// </summary>
  public static void AutoUpcast(ref CCiemConfiguration dibObject) {
  }

  /// <summary>
  /// Acquire is called before wrapping with ownership true, so the caller's object and the returned
  /// wrapper each account for a separate claim on the native object.
  /// </summary>
  public static CCiemConfiguration Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    CObject dibObject2 = dibObject;
    dibObject.Acquire();
    CCiemConfiguration ret = new CCiemConfiguration(dibObject2.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The default constructor asks the native side for a new object and owns it; a queued native
  /// error is thrown after the handle is stored.
  /// </summary>
  public CCiemConfiguration() : this(ModulePINVOKE.new_CCiemConfiguration(), true) { 
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ResetToDefaults() {
    ModulePINVOKE.CCiemConfiguration_ResetToDefaults(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void OpenProgressMeter() {
    ModulePINVOKE.CCiemConfiguration_OpenProgressMeter(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void CloseProgressMeter() {
    ModulePINVOKE.CCiemConfiguration_CloseProgressMeter(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native side's bool unchanged; the percent is passed without range checking here.
  /// </summary>
  public bool UpdateProgressMeter(int nProgressPercent) {
    bool ret = ModulePINVOKE.CCiemConfiguration_UpdateProgressMeter(swigCPtr, nProgressPercent);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The file name string goes to the native setter as is; success or failure comes back in the
  /// Result, not as an exception, unless a native exception is pending.
  /// </summary>
  public Obratia.Dib.Result SetImportFile(string filename) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiemConfiguration_SetImportFile(swigCPtr, filename), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetImportFile() {
    IntPtr cPtr = ModulePINVOKE.CCiemConfiguration_GetImportFile(swigCPtr);
    // Returns null when the native side gives a zero pointer; otherwise the CString owns the
    // returned native string.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetImportFileType(int type) {
    ModulePINVOKE.CCiemConfiguration_SetImportFileType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetImportFileType() {
    int ret = ModulePINVOKE.CCiemConfiguration_GetImportFileType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The mode is an int passed without checks; its valid values are set by the native side.
  /// </summary>
  public void SetImportTimeCodeCountingModeOverride(int mode) {
    ModulePINVOKE.CCiemConfiguration_SetImportTimeCodeCountingModeOverride(swigCPtr, mode);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetImportTimeCodeCountingModeOverride() {
    int ret = ModulePINVOKE.CCiemConfiguration_GetImportTimeCodeCountingModeOverride(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result SetExportFile(string filename) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiemConfiguration_SetExportFile(swigCPtr, filename), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetExportFile() {
    IntPtr cPtr = ModulePINVOKE.CCiemConfiguration_GetExportFile(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetExportFileType(int type) {
    ModulePINVOKE.CCiemConfiguration_SetExportFileType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetExportFileType() {
    int ret = ModulePINVOKE.CCiemConfiguration_GetExportFileType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Start and stop frames are stored separately; no ordering between them is checked in this
  /// wrapper.
  /// </summary>
  public void SetMccStartFrame(int startFrame) {
    ModulePINVOKE.CCiemConfiguration_SetMccStartFrame(swigCPtr, startFrame);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetMccStartFrame() {
    int ret = ModulePINVOKE.CCiemConfiguration_GetMccStartFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMccStopFrame(int stopFrame) {
    ModulePINVOKE.CCiemConfiguration_SetMccStopFrame(swigCPtr, stopFrame);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetMccStopFrame() {
    int ret = ModulePINVOKE.CCiemConfiguration_GetMccStopFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMccFrameRate(int frameRate) {
    ModulePINVOKE.CCiemConfiguration_SetMccFrameRate(swigCPtr, frameRate);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetMccFrameRate() {
    int ret = ModulePINVOKE.CCiemConfiguration_GetMccFrameRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Always builds an owning Rational64 from the returned pointer, even if it is zero, unlike the
  /// CString getters, which return null.
  /// </summary>
  public Rational64 GetMccFrameRateAsRational() {
    Rational64 ret = new Obratia.Dib.Rational64(ModulePINVOKE.CCiemConfiguration_GetMccFrameRateAsRational(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each transcoder setting is addressed by index. Bounds on index are enforced, if at all, on the
  /// native side and reported in the Result.
  /// </summary>
  public Obratia.Dib.Result SetTranscoderInputService(int index, byte service) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiemConfiguration_SetTranscoderInputService(swigCPtr, index, service), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetTranscoderInputService(int index) {
    byte ret = ModulePINVOKE.CCiemConfiguration_GetTranscoderInputService(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result SetTranscoderOutputService(int index, byte service) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiemConfiguration_SetTranscoderOutputService(swigCPtr, index, service), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetTranscoderOutputService(int index) {
    byte ret = ModulePINVOKE.CCiemConfiguration_GetTranscoderOutputService(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result SetTranscoderLanguage(int index, TranscoderLanguage language) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiemConfiguration_SetTranscoderLanguage(swigCPtr, index, TranscoderLanguage.getCPtr(language)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TranscoderLanguage GetTranscoderLanguage(int index) {
    // A new owning TranscoderLanguage is built on every call, so each call returns a separate
    // wrapper.
    TranscoderLanguage ret = new TranscoderLanguage(ModulePINVOKE.CCiemConfiguration_GetTranscoderLanguage(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTranscoder708WideMode(int index) {
    bool ret = ModulePINVOKE.CCiemConfiguration_GetTranscoder708WideMode(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result SetTranscoder708WideMode(int index, bool mode) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiemConfiguration_SetTranscoder708WideMode(swigCPtr, index, mode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CCiemConfiguration_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native object whether it matches the given type code, so the answer reflects the
  /// native type rather than the managed class.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CCiemConfiguration_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual instead of override, so it hides object.GetHashCode. A call through an
  /// object-typed reference therefore gets the managed hash, not this native value.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CCiemConfiguration_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns CString and not string, so this is a new method beside object.ToString. Calls through
  /// an object reference never reach it.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CCiemConfiguration_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarded to the native reference counting. Upcast depends on it so that an owning wrapper can
  /// be created without taking over the caller's claim.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CCiemConfiguration_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CCiemConfiguration_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reports the native reference count, which Acquire and Release change.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CCiemConfiguration_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
