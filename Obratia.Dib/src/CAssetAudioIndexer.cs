/*
 * Wraps the native object behind CAssetAudioIndexer as a subclass of the CAssetAudioReader wrapper
 * and is itself the base for CAssetAudioDecompressor. Construction either adopts a pointer or
 * builds a native object from a CAssetReader2, a media index and an optional type value. Every
 * member passes swigCPtr to a ModulePINVOKE entry point, turns returned pointers into owning
 * wrappers or null, and rethrows any pending native exception. Beyond the reading members it adds
 * GetIndexerCompleted and GetTimeScale, which the decompressor subclass inherits unchanged.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CAssetAudioIndexer : CAssetAudioReader {
  /// <summary>
  /// Handle for this level of the hierarchy; a subclass stores its own pointer separately and
  /// passes this constructor an upcast one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cPtr is converted by CAssetAudioIndexer_SWIGUpcast before reaching the CAssetAudioReader
  /// wrapper, while this class keeps cPtr itself.
  /// </summary>
  public CAssetAudioIndexer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetAudioIndexer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Zero handle for a null obj, so callers can pass a missing indexer to native code without a
  /// null check of their own.
  /// </summary>
  public static HandleRef getCPtr(CAssetAudioIndexer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before calling delete_CAssetAudioIndexer and zeroes the handle afterwards,
  /// all under a lock, so a second Dispose deletes nothing. When a subclass disposes, its own
  /// Dispose runs first and then calls this one through base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
            if(swigCMemOwn) {
                swigCMemOwn = false;
                ModulePINVOKE.delete_CAssetAudioIndexer(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
                base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CAssetAudioIndexer dibObject) {
  }
  /// <summary>
  /// Null in, null out. Acquire is called on dibObject before its interface pointer is wrapped as
  /// an owning CAssetAudioIndexer.
  /// </summary>
  public new static CAssetAudioIndexer Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAssetAudioIndexer ret = new CAssetAudioIndexer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }
  /// <summary>
  /// Creates a new debug view on each access.
  /// </summary>
  public object DebugProperties { get {
    return Module.DebugProperties.Create(this);
  } }

  /// <summary>
  /// The type value goes straight to the native constructor; a null reader becomes a zero pointer.
  /// A pending exception is thrown only after the pointer has been adopted with ownership.
  /// </summary>
  public CAssetAudioIndexer(CAssetReader2 reader, int mediaIndex, uint type) : this(ModulePINVOKE.new_CAssetAudioIndexer__SWIG_0(CAssetReader2.getCPtr(reader), mediaIndex, type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses a separate native constructor without a type argument, so the type used there is chosen
  /// natively.
  /// </summary>
  public CAssetAudioIndexer(CAssetReader2 reader, int mediaIndex) : this(ModulePINVOKE.new_CAssetAudioIndexer__SWIG_1(CAssetReader2.getCPtr(reader), mediaIndex), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from native code becomes null; otherwise the caller receives an owning
  /// CFourList.
  /// </summary>
  public override CFourList GetFormats() {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioIndexer_GetFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioIndexer_SetFormat(swigCPtr, format), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioIndexer_Begin(swigCPtr), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioIndexer_End(swigCPtr), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AutoUpcast is applied to the CAudioProperties wrapper before any pending native exception is
  /// rethrown.
  /// </summary>
  public override CAudioProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioIndexer_GetProperties(swigCPtr);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native flag directly; no caching on the managed side, so each call asks native
  /// code again.
  /// </summary>
  public override bool GetIndexerCompleted() {
    bool ret = ModulePINVOKE.CAssetAudioIndexer_GetIndexerCompleted(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetDuration() {
    long ret = ModulePINVOKE.CAssetAudioIndexer_GetDuration(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the native time scale as a long, with no conversion here. Results of GetTime and
  /// GetDuration are likewise passed through unchanged.
  /// </summary>
  public override long GetTimeScale() {
    long ret = ModulePINVOKE.CAssetAudioIndexer_GetTimeScale(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTime() {
    long ret = ModulePINVOKE.CAssetAudioIndexer_GetTime(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards time and options unchanged and returns the native success flag, unless a pending
  /// exception is thrown first.
  /// </summary>
  public override bool SeekTmp(long time, int options) {
    bool ret = ModulePINVOKE.CAssetAudioIndexer_SeekTmp__SWIG_0(swigCPtr, time, options);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool SeekTmp(long time) {
    bool ret = ModulePINVOKE.CAssetAudioIndexer_SeekTmp__SWIG_1(swigCPtr, time);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null ctx passes a zero pointer through CMemoryContext.getCPtr.
  /// </summary>
  public override Result SetMemoryContext(CMemoryContext ctx) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioIndexer_SetMemoryContext(swigCPtr, CMemoryContext.getCPtr(ctx)), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owning CAudioSample or null, upcast through CAudioSample.AutoUpcast.
  /// </summary>
  public override CAudioSample ReadSample() {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioIndexer_ReadSample__SWIG_0(swigCPtr);
    CAudioSample ret = (cPtr == IntPtr.Zero) ? null : new CAudioSample(cPtr, true);
    CAudioSample.AutoUpcast(ref ret);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The 8-byte unmanaged slot starts as a zero pointer. Native code may store a sample pointer in
  /// it, and the finally block turns that into sample (or null) and frees the slot even when an
  /// exception is thrown.
  /// </summary>
  public Result ReadSample(out CAudioSample sample) { IntPtr ptrRef_sample = Marshal.AllocHGlobal(8); HandleRef ref_sample = new HandleRef(ptrRef_sample, ptrRef_sample); Marshal.WriteIntPtr( ptrRef_sample, IntPtr.Zero ); 
    try {
    Result ret = new Result(ModulePINVOKE.CAssetAudioIndexer_ReadSample__SWIG_1_0(swigCPtr, ref_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret; } finally { IntPtr cPtr = Marshal.ReadIntPtr( ptrRef_sample ); Marshal.FreeHGlobal( ptrRef_sample ); if (cPtr == IntPtr.Zero) { sample = null; } else { sample = new CAudioSample(cPtr, true); CAudioSample.AutoUpcast(ref sample); } } }

  /// <summary>
  /// The frame count passes to native code without range checks.
  /// </summary>
  public override CAudioSample ReadSamples(int frameCount) {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioIndexer_ReadSamples__SWIG_0(swigCPtr, frameCount);
    CAudioSample ret = (cPtr == IntPtr.Zero) ? null : new CAudioSample(cPtr, true);
    CAudioSample.AutoUpcast(ref ret);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills sample the same way as ReadSample(out CAudioSample), with frameCount passed through
  /// unchanged.
  /// </summary>
  public Result ReadSamples(out CAudioSample sample, int frameCount) { IntPtr ptrRef_sample = Marshal.AllocHGlobal(8); HandleRef ref_sample = new HandleRef(ptrRef_sample, ptrRef_sample); Marshal.WriteIntPtr( ptrRef_sample, IntPtr.Zero ); 
    try {
    Result ret = new Result(ModulePINVOKE.CAssetAudioIndexer_ReadSamples__SWIG_1_0(swigCPtr, ref_sample, frameCount), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret; } finally { IntPtr cPtr = Marshal.ReadIntPtr( ptrRef_sample ); Marshal.FreeHGlobal( ptrRef_sample ); if (cPtr == IntPtr.Zero) { sample = null; } else { sample = new CAudioSample(cPtr, true); CAudioSample.AutoUpcast(ref sample); } } }

  /// <summary>
  /// Each shorter overload maps to its own native entry point rather than calling this one with
  /// defaults.
  /// </summary>
  public override Result SetWatermarkBeep(bool on, float offSeconds, float onSeconds, float volume, int hertz) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioIndexer_SetWatermarkBeep__SWIG_0(swigCPtr, on, offSeconds, onSeconds, volume, hertz), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetWatermarkBeep(bool on, float offSeconds, float onSeconds, float volume) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioIndexer_SetWatermarkBeep__SWIG_1(swigCPtr, on, offSeconds, onSeconds, volume), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetWatermarkBeep(bool on, float offSeconds, float onSeconds) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioIndexer_SetWatermarkBeep__SWIG_2(swigCPtr, on, offSeconds, onSeconds), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetWatermarkBeep(bool on, float offSeconds) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioIndexer_SetWatermarkBeep__SWIG_3(swigCPtr, on, offSeconds), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetWatermarkBeep(bool on) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioIndexer_SetWatermarkBeep__SWIG_4(swigCPtr, on), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native watermark flag directly.
  /// </summary>
  public override bool IsWatermarkOn() {
    bool ret = ModulePINVOKE.CAssetAudioIndexer_IsWatermarkOn(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched from native code once when the type initializes; hides the base Type.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CAssetAudioIndexer_Type_get();

}

}
