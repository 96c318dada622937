/*
 * Wraps a native transcoder that a caller fills with a destination writer and with reader/writer
 * pairs for video, audio and subtitles. It can also take time segments, a time scale and a
 * progress callback, and Begin and End bracket the work. GetState returns a value to compare
 * against the Idle, Active, Failed and Complete fields, which are read from native code. Every
 * method forwards this object's handle to ModulePINVOKE and throws any exception the native call
 * left pending. Object arguments go down as raw handles, with null becoming a zero pointer, and
 * returned objects come back as new wrappers built with ownership set.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CAssetTranscoder : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When set, Dispose deletes the native transcoder.
  /// </summary>
  protected bool swigCMemOwn;
  public CAssetTranscoder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetTranscoder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAssetTranscoder() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes test, delete and reset atomic, so concurrent Dispose calls cannot both delete
    // the same pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before delete, and the pointer is zeroed afterwards, so the native
          // delete happens at most once.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetTranscoder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAssetTranscoder_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CAssetTranscoder dibObject)
  {
  }
  
  public static CAssetTranscoder Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    
    // Acquire on the source is paired with the delete that the returned owning wrapper performs
    // when it is disposed.
    dibObject.Acquire(); 
    CAssetTranscoder retVal = new CAssetTranscoder(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retVal);    
    return retVal;
  }
  
  public object DebugProperties { get {
    return Module.DebugProperties.Create(this);
  }}


  public CAssetTranscoder() : this(ModulePINVOKE.new_CAssetTranscoder(), true) {
  // The wrapper owns the new pointer before this check runs, so a thrown exception leaves it to
  // the finalizer.
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result SetAssetWriter(CAssetWriter writer) {
    // Only the writer's handle is passed; no managed reference to the writer is kept here, so its
    // lifetime stays with the caller's wrapper.
    Result ret = new Result(ModulePINVOKE.CAssetTranscoder_SetAssetWriter(swigCPtr, CAssetWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddVideo(CAssetVideoReader videoReader, CAssetVideoWriter videoWriter, bool passthrough) {
    // The passthrough flag is forwarded unchanged.
    Result ret = new Result(ModulePINVOKE.CAssetTranscoder_AddVideo__SWIG_0(swigCPtr, CAssetVideoReader.getCPtr(videoReader), CAssetVideoWriter.getCPtr(videoWriter), passthrough), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddVideo(CAssetVideoReader videoReader, CAssetVideoWriter videoWriter) {
    // This overload calls a separate native entry, so behaviour without a passthrough flag is
    // decided natively, not by a managed default value.
    Result ret = new Result(ModulePINVOKE.CAssetTranscoder_AddVideo__SWIG_1(swigCPtr, CAssetVideoReader.getCPtr(videoReader), CAssetVideoWriter.getCPtr(videoWriter)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddAudio(CAssetAudioReader audioReader, CAssetAudioWriter audioWriter, bool passthrough) {
    Result ret = new Result(ModulePINVOKE.CAssetTranscoder_AddAudio__SWIG_0(swigCPtr, CAssetAudioReader.getCPtr(audioReader), CAssetAudioWriter.getCPtr(audioWriter), passthrough), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddAudio(CAssetAudioReader audioReader, CAssetAudioWriter audioWriter) {
    Result ret = new Result(ModulePINVOKE.CAssetTranscoder_AddAudio__SWIG_1(swigCPtr, CAssetAudioReader.getCPtr(audioReader), CAssetAudioWriter.getCPtr(audioWriter)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSubtitle(CAssetSubtitleReader subtitleReader, SWIGTYPE_p_Obratia__Dib__CAssetSubtitleWriter subtitleWriter) {
    // The subtitle writer is an opaque pointer type rather than a full wrapper class, but it is
    // passed by handle the same way.
    Result ret = new Result(ModulePINVOKE.CAssetTranscoder_AddSubtitle(swigCPtr, CAssetSubtitleReader.getCPtr(subtitleReader), SWIGTYPE_p_Obratia__Dib__CAssetSubtitleWriter.getCPtr(subtitleWriter)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAssetVideoMediaTranscoder GetVideoTranscoder(int index) {
    IntPtr cPtr = ModulePINVOKE.CAssetTranscoder_GetVideoTranscoder__SWIG_0(swigCPtr, index);
    // A zero native pointer yields null; otherwise the wrapper is built with ownership set. If an
    // exception is pending, the wrapper built just before the check is dropped, and only its
    // finalizer frees it.
    CAssetVideoMediaTranscoder ret = (cPtr == IntPtr.Zero) ? null : new CAssetVideoMediaTranscoder(cPtr, true);
    CAssetVideoMediaTranscoder.AutoUpcast(ref ret);    
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAssetVideoMediaTranscoder GetVideoTranscoder() {
    // Without an index this calls its own native entry, so which video transcoder it returns is
    // decided natively.
    IntPtr cPtr = ModulePINVOKE.CAssetTranscoder_GetVideoTranscoder__SWIG_1(swigCPtr);
    CAssetVideoMediaTranscoder ret = (cPtr == IntPtr.Zero) ? null : new CAssetVideoMediaTranscoder(cPtr, true);
    CAssetVideoMediaTranscoder.AutoUpcast(ref ret);    
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAssetAudioMediaTranscoder GetAudioTranscoder(int index) {
    IntPtr cPtr = ModulePINVOKE.CAssetTranscoder_GetAudioTranscoder(swigCPtr, index);
    // The index is passed as is with no range check on the managed side; a zero pointer from
    // native code comes back as null.
    CAssetAudioMediaTranscoder ret = (cPtr == IntPtr.Zero) ? null : new CAssetAudioMediaTranscoder(cPtr, true);
    CAssetAudioMediaTranscoder.AutoUpcast(ref ret);    
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAssetSubtitleMediaTranscoder GetSubtitleTranscoder(int index) {
    IntPtr cPtr = ModulePINVOKE.CAssetTranscoder_GetSubtitleTranscoder(swigCPtr, index);
    CAssetSubtitleMediaTranscoder ret = (cPtr == IntPtr.Zero) ? null : new CAssetSubtitleMediaTranscoder(cPtr, true);
    CAssetSubtitleMediaTranscoder.AutoUpcast(ref ret);    
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Begin() {
    // Returns a Result instead of throwing for ordinary failure; only a pending native exception
    // throws.
    Result ret = new Result(ModulePINVOKE.CAssetTranscoder_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetTranscoder_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSegment(long startTime, long duration) {
    // Both values reach native code unchanged; nothing here rejects negative or overflowing times.
    Result ret = new Result(ModulePINVOKE.CAssetTranscoder_AddSegment(swigCPtr, startTime, duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetTimeScale() {
    long ret = ModulePINVOKE.CAssetTranscoder_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTimeScale(long value) {
    // Returns void, so a native failure can surface only as a pending exception.
    ModulePINVOKE.CAssetTranscoder_SetTimeScale(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result SetBestTimeScale() {
    // Unlike SetTimeScale, this reports its outcome through the returned Result.
    Result ret = new Result(ModulePINVOKE.CAssetTranscoder_SetBestTimeScale(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDuration() {
    long ret = ModulePINVOKE.CAssetTranscoder_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProgressCallback(SWIGTYPE_p_f_p_Void_Four_Int64__Obratia__Dib__Result callback, IntPtr context) {
    // The callback is an opaque native function pointer, and the context is passed as a raw
    // IntPtr. The managed side keeps no copy of either, so whatever the context points to must
    // stay valid as long as native code may use it.
    Result ret = new Result(ModulePINVOKE.CAssetTranscoder_SetProgressCallback(swigCPtr, SWIGTYPE_p_f_p_Void_Four_Int64__Obratia__Dib__Result.getCPtr(callback), context), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetState() {
    // Compare the result against the static state fields below, not against literal numbers.
    uint ret = ModulePINVOKE.CAssetTranscoder_GetState(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAssetTranscoder_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAssetTranscoder_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAssetTranscoder_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    // The CString return type makes this a new member beside object.ToString rather than an
    // override, so string conversion through object still uses the inherited version.
    IntPtr cPtr = ModulePINVOKE.CAssetTranscoder_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);    
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CAssetTranscoder_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAssetTranscoder_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAssetTranscoder_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These are read once, when the type's static fields initialize. They are readonly rather than
  /// const because the values exist only at run time, so they cannot serve as switch case labels.
  /// </summary>
  public readonly static uint Idle = ModulePINVOKE.CAssetTranscoder_Idle_get();
  public readonly static uint Active = ModulePINVOKE.CAssetTranscoder_Active_get();
  public readonly static uint Failed = ModulePINVOKE.CAssetTranscoder_Failed_get();
  public readonly static uint Complete = ModulePINVOKE.CAssetTranscoder_Complete_get();
}

}
