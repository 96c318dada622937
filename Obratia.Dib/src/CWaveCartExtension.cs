/*
 * Wraps a native cart-extension object in a managed handle and forwards each getter, setter, Read,
 * Write and GetProperties call through ModulePINVOKE using the stored pointer. Text fields come
 * back as CString wrappers that own their native memory, and setters return Result wrappers that
 * also own theirs. After every native call, a pending exception recorded on the native side is
 * rethrown here, so failures surface as managed exceptions rather than as return codes. The native
 * object is freed at most once, by Dispose or the finalizer, and only when this wrapper owns it.
 * The nested Timer class uses the same ownership scheme for post-timer entries read and written by
 * index.
 */
namespace Obratia.Dib {

using global::System;
using global::System.Runtime.InteropServices;

/// <summary>
/// Every member except the constructors and getCPtr passes swigCPtr to native code, so calling them
/// after Dispose passes a zero pointer.
/// </summary>
public class CWaveCartExtension : IDisposable {
  /// <summary>
  /// HandleRef holds this wrapper together with the pointer, so the garbage collector cannot
  /// finalize the wrapper while a native call using the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper must delete the native object. Wrappers built with false only borrow a
  /// pointer whose lifetime is managed elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing native pointer as is. Passing true hands over ownership, and the later
  /// Dispose will delete it, so two owning wrappers over one pointer would free it twice.
  /// </summary>
  public CWaveCartExtension(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls a zero handle for a null argument instead of throwing. That is how a null
  /// CString or Timer reaches the native setters.
  /// </summary>
  public static HandleRef getCPtr(CWaveCartExtension obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer fallback for wrappers that were never disposed. It runs the same release path as
  /// Dispose with the flag false.
  /// </summary>
  ~CWaveCartExtension() {
    Dispose(false);
  }

  /// <summary>
  /// Explicit release. Suppressing finalization afterwards stops the finalizer from repeating the
  /// work, although the zeroed handle would already make a second pass do nothing.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Both the explicit path and the finalizer path run the same steps here. Subclasses that
  /// override this should keep the order: clear ownership, delete, then zero the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // The lock serializes a concurrent Dispose and finalizer, or two Dispose calls, so only one of
    // them sees a non-zero handle and deletes.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete. If the delete throws, a repeated
          // Dispose will not try to free the same memory again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CWaveCartExtension(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a borrowed pointer
        // is also dropped and later calls see zero.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns. A native failure during construction is
  /// raised as the pending exception right after it.
  /// </summary>
  public CWaveCartExtension() : this(ModulePINVOKE.new_CWaveCartExtension__SWIG_0(), true) {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native object from a position and a size passed straight through. Their
  /// meaning and any range checks are decided on the native side.
  /// </summary>
  public CWaveCartExtension(long position, uint size) : this(ModulePINVOKE.new_CWaveCartExtension__SWIG_1(position, size), true) {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each text getter follows this pattern: a zero native pointer becomes null, and any other
  /// pointer becomes a CString that owns the returned memory and should be disposed by the caller.
  /// </summary>
  public CString GetTitle() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetTitle(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    // AutoUpcast receives the variable by reference, so it may replace the wrapper it was given.
    // Callers should use only the returned value.
    CString.AutoUpcast(ref ret);
    // The exception check comes after the wrapper is built, so an owned CString may already exist
    // when the method throws instead of returning it.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each text setter passes the CString's pointer. Null becomes a zero pointer through getCPtr,
  /// and the native side reports the outcome in the returned owned Result.
  /// </summary>
  public Result SetTitle(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetTitle(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetArtist() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetArtist(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetArtist(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetArtist(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetCutId() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetCutId(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCutId(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetCutId(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetClientId() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetClientId(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetClientId(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetClientId(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetCategory() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetCategory(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCategory(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetCategory(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetClassification() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetClassification(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetClassification(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetClassification(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetOutCue() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetOutCue(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOutCue(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetOutCue(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetStartDate() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetStartDate(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetStartDate(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetStartDate(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetStartTime() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetStartTime(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetStartTime(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetStartTime(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetEndDate() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetEndDate(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetEndDate(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetEndDate(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetEndTime() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetEndTime(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetEndTime(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetEndTime(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetProducerAppId() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetProducerAppId(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProducerAppId(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetProducerAppId(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetProducerAppVersion() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetProducerAppVersion(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProducerAppVersion(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetProducerAppVersion(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetUserText() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetUserText(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetUserText(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetUserText(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a plain unsigned value with no wrapper to dispose. The exception check still runs
  /// after the call.
  /// </summary>
  public uint GetLevelReference() {
    uint ret = ModulePINVOKE.CWaveCartExtension_GetLevelReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The unsigned value is passed by value, and the native side decides what it accepts. The
  /// returned Result carries the outcome.
  /// </summary>
  public Result SetLevelReference(uint value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetLevelReference(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed unchecked to native code, and any out-of-range handling happens there. The
  /// returned Timer is marked as owned, so the caller should dispose it.
  /// </summary>
  public Timer GetPostTimer(int index) {
    Timer ret = new Timer(ModulePINVOKE.CWaveCartExtension_GetPostTimer(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the Timer's native pointer, or zero for null, together with the index. Changes made to
  /// a Timer after this call are not read back here.
  /// </summary>
  public Result SetPostTimer(int index, Timer timer) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetPostTimer(swigCPtr, index, Timer.getCPtr(timer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetUrl() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetUrl(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetUrl(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetUrl(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetTagText() {
    IntPtr cPtr = ModulePINVOKE.CWaveCartExtension_GetTagText(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTagText(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_SetTagText(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The size is computed natively from the current field values. Call it after the setters to see
  /// how large Write's output will be.
  /// </summary>
  public uint GetSize() {
    uint ret = ModulePINVOKE.CWaveCartExtension_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills this object from the native reader. Failures come back in the Result or as the pending
  /// exception, depending on how the native side reports them.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serializes the current fields to the native writer. The returned Result should be inspected,
  /// because a failed write does not throw unless an exception is pending.
  /// </summary>
  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the properties object's pointer to native code, which fills it from this extension. A
  /// null argument becomes a zero pointer.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CWaveCartExtension_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first initialized, then shared by all instances
  /// without further native calls.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CWaveCartExtension_Type_get();
  /// <summary>
  /// Post-timer entry with the same HandleRef, ownership and dispose rules as the outer class.
  /// Instances come from GetPostTimer or from the parameterless constructor.
  /// </summary>
  public class Timer : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// As with the outer class, true transfers deletion to this wrapper. GetPostTimer always passes
    /// true.
    /// </summary>
    public Timer(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for a null Timer, and SetPostTimer forwards that handle unchanged.
    /// </summary>
    public static HandleRef getCPtr(Timer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~Timer() {
    Dispose(false);
  }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Uses the same lock-then-check order as the outer Dispose, so only one of Dispose and the
    /// finalizer deletes the native timer.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CWaveCartExtension_Timer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Each get and set goes directly to native memory with no managed caching, so reads always
    /// reflect the current native value.
    /// </summary>
    public uint usage {
      set {
        ModulePINVOKE.CWaveCartExtension_Timer_usage_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = ModulePINVOKE.CWaveCartExtension_Timer_usage_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public uint value {
      set {
        // Inside this setter, value is the C# setter parameter, not a recursive read of the
        // property, so the assigned number passes straight through.
        ModulePINVOKE.CWaveCartExtension_Timer_value_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = ModulePINVOKE.CWaveCartExtension_Timer_value_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a fresh owned native timer, typically one to fill in before passing to
    /// SetPostTimer.
    /// </summary>
    public Timer() : this(ModulePINVOKE.new_CWaveCartExtension_Timer(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
}

}

}
