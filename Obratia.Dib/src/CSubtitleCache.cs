/*
 * Wraps a native subtitle cache in a managed class that holds the native pointer and a flag for
 * whether it owns that pointer; most members forward to a matching ModulePINVOKE entry point.
 * After each native call the wrapper checks SWIGPendingException.Pending and, if an exception is
 * queued, throws it, so native failures surface as managed exceptions. Ownership controls
 * teardown: only an owning wrapper deletes the native object, at most once, in Dispose or the
 * finalizer. Objects handed back are wrapped either as owning (Result, CString) or as borrowing
 * (the list from GetCache).
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CSubtitleCache : CObject, IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef rooted to this wrapper, so the wrapper stays reachable
  /// until each native call that uses it has finished.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting, so
  /// delete_CSubtitleCache runs at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. cMemoryOwn true gives deletion to this wrapper; false means
  /// Dispose only forgets the pointer.
  /// </summary>
  public CSubtitleCache(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, which is how Append and the copy constructor pass a null
  /// argument down as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(CSubtitleCache obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CSubtitleCache() {
    Dispose(false);
  }

  public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops two threads from both deleting. Once the handle is zero, later calls do
  /// nothing. The disposing flag is not read, so the finalizer and an explicit Dispose do the same
  /// work.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    lock(this)
    {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleCache(swigCPtr);
        }
        // Cleared even for a non-owning wrapper, so later calls pass a null pointer rather than
        // one that may have been freed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CSubtitleCache_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CSubtitleCache dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Acquire is called on the source before a second, owning wrapper
  /// is built over its interface pointer.
  /// </summary>
  public static CSubtitleCache Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CSubtitleCache __ret = new CSubtitleCache(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref __ret);
    return __ret;
  }

  /// <summary>
  /// Calls Module.DebugProperties.Create with this wrapper on every get.
  /// </summary>
  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }


  /// <summary>
  /// Creates a new native cache owned by this wrapper. If a native exception is pending, it is
  /// thrown after the wrapper already holds the pointer.
  /// </summary>
  public CSubtitleCache() : this(ModulePINVOKE.new_CSubtitleCache__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy construction goes through new_CSubtitleCache__SWIG_1. A null arg0 reaches it as a zero
  /// pointer through getCPtr.
  /// </summary>
  public CSubtitleCache(CSubtitleCache arg0) : this(ModulePINVOKE.new_CSubtitleCache__SWIG_1(CSubtitleCache.getCPtr(arg0)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetFormat() {
    uint ret = ModulePINVOKE.CSubtitleCache_GetFormat(swigCPtr);
    // When the pending check throws, the value read in the line above is discarded; every getter
    // below follows the same order.
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFormat(uint format) {
    ModulePINVOKE.CSubtitleCache_SetFormat(swigCPtr, format);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetTimeScale() {
    long ret = ModulePINVOKE.CSubtitleCache_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTimeScale(long timeScale) {
    ModulePINVOKE.CSubtitleCache_SetTimeScale(swigCPtr, timeScale);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetFrameDuration() {
    long ret = ModulePINVOKE.CSubtitleCache_GetFrameDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameDuration(long frameDuration) {
    ModulePINVOKE.CSubtitleCache_SetFrameDuration(swigCPtr, frameDuration);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ResetCache() {
    ModulePINVOKE.CSubtitleCache_ResetCache(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper is created with ownership false, so disposing it never deletes the list. A zero
  /// native pointer gives null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleCacheItem_t GetCache() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleCache_GetCache(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleCacheItem_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleCacheItem_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CSubtitleCache_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Add(CSubtitleGraphicsCanvas canvas, long time, long duration) {
    // The Result wrapper owns its native object. A null canvas is passed as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CSubtitleCache_Add(swigCPtr, CSubtitleGraphicsCanvas.getCPtr(canvas), time, duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// canvas wraps a pointer-to-pointer for the native call to fill in. time and duration are out
  /// values written by the same call.
  /// </summary>
  public Result GetNextItem(SWIGTYPE_p_p_Obratia__Dib__CSubtitleGraphicsCanvas canvas, out long time, out long duration) {
    Result ret = new Result(ModulePINVOKE.CSubtitleCache_GetNextItem(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CSubtitleGraphicsCanvas.getCPtr(canvas), out time, out duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ApplyTimingAdjustment(double rate, double offset, double startTime) {
    Result ret = new Result(ModulePINVOKE.CSubtitleCache_ApplyTimingAdjustment(swigCPtr, rate, offset, startTime), true);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ChangeTimeScale(Rational64 frameRate, double srcOffset, double destOffset) {
    // The frame rate is passed by its native pointer.
    Result ret = new Result(ModulePINVOKE.CSubtitleCache_ChangeTimeScale(swigCPtr, Rational64.getCPtr(frameRate), srcOffset, destOffset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetCanvasForTime(long time, SWIGTYPE_p_p_Obratia__Dib__CSubtitleGraphicsCanvas canvas) {
    // time is passed by value, and canvas is a pointer-to-pointer slot for the native side to
    // fill.
    Result ret = new Result(ModulePINVOKE.CSubtitleCache_GetCanvasForTime(swigCPtr, time, SWIGTYPE_p_p_Obratia__Dib__CSubtitleGraphicsCanvas.getCPtr(canvas)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetLastActiveTime(out long time) {
    Result ret = new Result(ModulePINVOKE.CSubtitleCache_GetLastActiveTime(swigCPtr, out time), true);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Trim(CTimeCode head, CTimeCode tail) {
    // Both time codes go down by pointer, so a null head or tail arrives as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CSubtitleCache_Trim(swigCPtr, CTimeCode.getCPtr(head), CTimeCode.getCPtr(tail)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Append(CSubtitleCache append) {
    // A null append is passed as a zero pointer. No check here stops a cache from being appended
    // to itself.
    Result ret = new Result(ModulePINVOKE.CSubtitleCache_Append(swigCPtr, CSubtitleCache.getCPtr(append)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void WriteTxtFile(string filename) {
    // filename is passed through P/Invoke string marshalling.
    ModulePINVOKE.CSubtitleCache_WriteTxtFile(swigCPtr, filename);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSubtitleCache_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleCache_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSubtitleCache_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleCache_ToString(swigCPtr);
    // The returned CString owns its native string, or is null when the native side returns a zero
    // pointer.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native object's own reference count. They are
  /// separate from the swigCMemOwn flag that Dispose uses.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSubtitleCache_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSubtitleCache_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSubtitleCache_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
