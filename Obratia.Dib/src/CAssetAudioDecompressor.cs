/*
 * Wraps the native object behind CAssetAudioDecompressor as a subclass of the indexer wrapper, and
 * forwards every member to a ModulePINVOKE entry point together with the stored handle. An
 * instance either adopts an existing native pointer or creates a native object from a
 * CAssetReader2 and an index. After each native call a pending native exception is rethrown, and
 * any pointer that comes back becomes an owning wrapper, or null when it is zero. Dispose gives up
 * this class's handle once, under a lock, and then hands over to the base chain.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CAssetAudioDecompressor : CAssetAudioIndexer {
  /// <summary>
  /// Native pointer for this class's own view of the object; the base classes receive the upcast
  /// pointer from the constructor instead, so the two can differ and each level clears its own in
  /// Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Adopts cPtr. The base chain gets the pointer converted by CAssetAudioDecompressor_SWIGUpcast,
  /// and cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CAssetAudioDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetAudioDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Passes obj's handle to native calls; a null obj yields a zero handle, so the native side gets
  /// a null pointer instead of this method throwing.
  /// </summary>
  public static HandleRef getCPtr(CAssetAudioDecompressor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps two concurrent disposals from both deleting. The ownership flag is cleared
  /// before delete_CAssetAudioDecompressor, and the handle is then zeroed, so a repeated call skips
  /// deletion. base.Dispose still runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
            if(swigCMemOwn) {
                swigCMemOwn = false;
                ModulePINVOKE.delete_CAssetAudioDecompressor(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
                base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Leaves dibObject unchanged, so Upcast returns the wrapper exactly as constructed.
  /// </summary>
  public static new void AutoUpcast(ref CAssetAudioDecompressor dibObject) {
  }
  /// <summary>
  /// A null dibObject gives null. Otherwise Acquire is called on the source first, and then its
  /// interface pointer is wrapped with ownership true, so the new wrapper's Dispose will call
  /// delete_CAssetAudioDecompressor on that pointer.
  /// </summary>
  public new static CAssetAudioDecompressor Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAssetAudioDecompressor ret = new CAssetAudioDecompressor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }
  /// <summary>
  /// Builds a new object through Module.DebugProperties.Create on every read; nothing is cached.
  /// </summary>
  public object DebugProperties { get {
    return Module.DebugProperties.Create(this);
  } }

  /// <summary>
  /// Creates and owns a native object for reader and index; a null reader passes a zero pointer.
  /// The pointer is adopted before the pending-exception check, so a native failure surfaces as a
  /// throw from the constructor.
  /// </summary>
  public CAssetAudioDecompressor(CAssetReader2 reader, int index) : this(ModulePINVOKE.new_CAssetAudioDecompressor(CAssetReader2.getCPtr(reader), index), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each wrapper method below calls its native entry point with swigCPtr, wraps any pointer it
  /// gets back with ownership true (zero becomes null), and then rethrows a pending native
  /// exception before returning.
  /// </summary>
  public override CFourList GetFormats() {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioDecompressor_GetFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Result wrapper is created and owned even when a pending exception is thrown right after.
  /// </summary>
  public override Result SetFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioDecompressor_SetFormat(swigCPtr, format), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it first appears at this level and subclasses may
  /// override it.
  /// </summary>
  public virtual Result SetSampleRate(int sampleRate) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioDecompressor_SetSampleRate(swigCPtr, sampleRate), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioDecompressor_Begin(swigCPtr), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioDecompressor_End(swigCPtr), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AutoUpcast runs before the pending-exception check and receives null when the native pointer
  /// is zero.
  /// </summary>
  public override CAudioProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioDecompressor_GetProperties(swigCPtr);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTime() {
    long ret = ModulePINVOKE.CAssetAudioDecompressor_GetTime(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetDuration() {
    long ret = ModulePINVOKE.CAssetAudioDecompressor_GetDuration(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each overload calls its own native entry point; the one-argument form passes no options, so
  /// what options apply there is decided natively.
  /// </summary>
  public override bool SeekTmp(long time, int options) {
    bool ret = ModulePINVOKE.CAssetAudioDecompressor_SeekTmp__SWIG_0(swigCPtr, time, options);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool SeekTmp(long time) {
    bool ret = ModulePINVOKE.CAssetAudioDecompressor_SeekTmp__SWIG_1(swigCPtr, time);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetMemoryContext(CMemoryContext ctx) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioDecompressor_SetMemoryContext(swigCPtr, CMemoryContext.getCPtr(ctx)), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CAudioSample ReadSample() {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioDecompressor_ReadSample__SWIG_0(swigCPtr);
    CAudioSample ret = (cPtr == IntPtr.Zero) ? null : new CAudioSample(cPtr, true);
    CAudioSample.AutoUpcast(ref ret);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates 8 unmanaged bytes, which is room for one pointer in a 32- or 64-bit process, and
  /// zeroes them so a native call that stores nothing leaves sample null. The finally block reads
  /// the stored pointer, frees the buffer and assigns sample on both the normal and the exception
  /// path.
  /// </summary>
  public Result ReadSample(out CAudioSample sample) { IntPtr ptrRef_sample = Marshal.AllocHGlobal(8); HandleRef ref_sample = new HandleRef(ptrRef_sample, ptrRef_sample); Marshal.WriteIntPtr( ptrRef_sample, IntPtr.Zero ); 
    try {
    Result ret = new Result(ModulePINVOKE.CAssetAudioDecompressor_ReadSample__SWIG_1_0(swigCPtr, ref_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret; } finally { IntPtr cPtr = Marshal.ReadIntPtr( ptrRef_sample ); Marshal.FreeHGlobal( ptrRef_sample ); if (cPtr == IntPtr.Zero) { sample = null; } else { sample = new CAudioSample(cPtr, true); CAudioSample.AutoUpcast(ref sample); } } }

  /// <summary>
  /// frameCount is handed to native code as is; zero or negative values are not filtered here.
  /// </summary>
  public override CAudioSample ReadSamples(int frameCount) {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioDecompressor_ReadSamples__SWIG_0(swigCPtr, frameCount);
    CAudioSample ret = (cPtr == IntPtr.Zero) ? null : new CAudioSample(cPtr, true);
    CAudioSample.AutoUpcast(ref ret);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pointer-slot handling as ReadSample(out CAudioSample). The slot starts zeroed, ends as an
  /// owning wrapper or null, and is freed in finally.
  /// </summary>
  public Result ReadSamples(out CAudioSample sample, int frameCount) { IntPtr ptrRef_sample = Marshal.AllocHGlobal(8); HandleRef ref_sample = new HandleRef(ptrRef_sample, ptrRef_sample); Marshal.WriteIntPtr( ptrRef_sample, IntPtr.Zero ); 
    try {
    Result ret = new Result(ModulePINVOKE.CAssetAudioDecompressor_ReadSamples__SWIG_1_0(swigCPtr, ref_sample, frameCount), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret; } finally { IntPtr cPtr = Marshal.ReadIntPtr( ptrRef_sample ); Marshal.FreeHGlobal( ptrRef_sample ); if (cPtr == IntPtr.Zero) { sample = null; } else { sample = new CAudioSample(cPtr, true); CAudioSample.AutoUpcast(ref sample); } } }

  /// <summary>
  /// The five overloads each drop the last parameter and call a separate native entry point, so
  /// omitted values such as hertz or volume are chosen natively, not here.
  /// </summary>
  public override Result SetWatermarkBeep(bool on, float offSeconds, float onSeconds, float volume, int hertz) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioDecompressor_SetWatermarkBeep__SWIG_0(swigCPtr, on, offSeconds, onSeconds, volume, hertz), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetWatermarkBeep(bool on, float offSeconds, float onSeconds, float volume) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioDecompressor_SetWatermarkBeep__SWIG_1(swigCPtr, on, offSeconds, onSeconds, volume), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetWatermarkBeep(bool on, float offSeconds, float onSeconds) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioDecompressor_SetWatermarkBeep__SWIG_2(swigCPtr, on, offSeconds, onSeconds), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetWatermarkBeep(bool on, float offSeconds) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioDecompressor_SetWatermarkBeep__SWIG_3(swigCPtr, on, offSeconds), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetWatermarkBeep(bool on) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioDecompressor_SetWatermarkBeep__SWIG_4(swigCPtr, on), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsWatermarkOn() {
    bool ret = ModulePINVOKE.CAssetAudioDecompressor_IsWatermarkOn(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code at type initialization; new hides the base class's Type, so each
  /// wrapper level exposes its own value.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CAssetAudioDecompressor_Type_get();

}

}
