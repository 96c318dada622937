/*
 * Wraps one native CCiem object, and this wrapper's lifetime controls whether that object is
 * deleted. Every method forwards to a ModulePINVOKE entry point using the handle in swigCPtr.
 * After each native call the method checks SWIGPendingException and rethrows any error the native
 * side queued, before returning. Returned native pointers become wrappers, or null when the
 * pointer is zero. Most of those wrappers own their native object, but the MCC cache wrapper does
 * not. The base CProperties keeps its own handle, made from the upcast pointer, so one native
 * object is reachable through two HandleRefs.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CCiem : CProperties {
  /// <summary>
  /// Raw CCiem pointer used by every call in this class; it is reset to zero once disposed, so
  /// later calls pass a zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by CCiem_SWIGUpcast, while this class keeps the
  /// unconverted one. Ownership is recorded once in the base's swigCMemOwn.
  /// </summary>
  public CCiem(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CCiem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which lets setters and static helpers accept null
  /// arguments without a null check.
  /// </summary>
  public static HandleRef getCPtr(CCiem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Holds the lock on this instance so concurrent disposals cannot both call delete_CCiem.
  /// Ownership is cleared before the delete, so a second call skips it. The base Dispose runs
  /// inside the lock even when the handle was already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CCiem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Has an empty body, so the reference passed in is never changed.
  /// </summary>
  public static void AutoUpcast(ref CCiem dibObject) {
  }

  /// <summary>
  /// Acquire is called on the argument before the owning wrapper is made, so the argument and the
  /// returned CCiem each keep their own claim on the native object. The wrapped pointer comes from
  /// GetInterfaceCPtr, not from the argument's CCiem handle.
  /// </summary>
  public static CCiem Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    CObject dibObject2 = dibObject;
    dibObject.Acquire();
    CCiem ret = new CCiem(dibObject2.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// If the native constructor queued an error, the exception is thrown after the chained
  /// constructor has already stored the returned handle as owned.
  /// </summary>
  public CCiem(Obratia.Dib.IProperties properties) : this(ModulePINVOKE.new_CCiem__SWIG_0(Obratia.Dib.IProperties.getCPtr(properties)), true) { 
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CCiem() : this(ModulePINVOKE.new_CCiem__SWIG_1(), true) { 
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Obratia.Dib.CCiemConfiguration GetConfiguration() {
    IntPtr cPtr = ModulePINVOKE.CCiem_GetConfiguration(swigCPtr);
    Obratia.Dib.CCiemConfiguration ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CCiemConfiguration(cPtr, true);
    Obratia.Dib.CCiemConfiguration.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CUltCache GetUltCache() {
    IntPtr cPtr = ModulePINVOKE.CCiem_GetUltCache(swigCPtr);
    CUltCache ret = (cPtr == IntPtr.Zero) ? null : new CUltCache(cPtr, true);
    CUltCache.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSubtitleCache GetSubtitleCache() {
    IntPtr cPtr = ModulePINVOKE.CCiem_GetSubtitleCache(swigCPtr);
    CSubtitleCache ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleCache(cPtr, true);
    CSubtitleCache.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other getters, this wrapper is created with ownership false and AutoUpcast is not
  /// called, so disposing it never deletes the native cache.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CMccCache GetMccCache() {
    IntPtr cPtr = ModulePINVOKE.CCiem_GetMccCache(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CMccCache ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMccCache(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The members take the default values 0, 1 and 2, in the order listed.
  /// </summary>
  public enum StartingTimeCodeMode {
    SpecifiedTC,
    FirstFrameTC,
    NearestHour
  }

  public int GetBitmapWidth() {
    int ret = ModulePINVOKE.CCiem_GetBitmapWidth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBitmapWidth(int width) {
    ModulePINVOKE.CCiem_SetBitmapWidth(swigCPtr, width);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetBitmapHeight() {
    int ret = ModulePINVOKE.CCiem_GetBitmapHeight(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBitmapHeight(int height) {
    ModulePINVOKE.CCiem_SetBitmapHeight(swigCPtr, height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Rational64 GetInputFrameRate() {
    // A wrapper is always constructed here, even when the native pointer is zero, and it owns the
    // returned rational.
    Rational64 ret = new Obratia.Dib.Rational64(ModulePINVOKE.CCiem_GetInputFrameRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetInputFrameRate(Rational64 frameRate) {
    // Only the handle of frameRate is passed; a null argument reaches the native call as a zero
    // pointer.
    ModulePINVOKE.CCiem_SetInputFrameRate(swigCPtr, Rational64.getCPtr(frameRate));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Obratia.Dib.Result Read() {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiem_Read(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result Write() {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiem_Write(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The int from the native side is returned unchanged; its meaning is decided there.
  /// </summary>
  public int MuxUltCacheToMccCache() {
    int ret = ModulePINVOKE.CCiem_MuxUltCacheToMccCache(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int DemuxMccCacheToUltCache() {
    int ret = ModulePINVOKE.CCiem_DemuxMccCacheToUltCache(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSubtitleProperties GetInputProperties() {
    IntPtr cPtr = ModulePINVOKE.CCiem_GetInputProperties(swigCPtr);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetInputProperties(CSubtitleProperties inputProperties) {
    // A null inputProperties is passed as a zero handle via getCPtr.
    ModulePINVOKE.CCiem_SetInputProperties(swigCPtr, CSubtitleProperties.getCPtr(inputProperties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetOutputFormat() {
    uint ret = ModulePINVOKE.CCiem_GetOutputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result SetOutputFormat(uint format) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiem_SetOutputFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result Begin() {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiem_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The sample's handle is passed through getCPtr, so a null sample reaches the native call as a
  /// zero pointer.
  /// </summary>
  public Obratia.Dib.Result WriteSample(CMediaSample sample) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiem_WriteSample(swigCPtr, CMediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result End() {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiem_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result ReadSample(out CMediaSample sample) {
    // Eight bytes of unmanaged memory serve as the out slot for the native sample pointer.
    IntPtr tempout_sample = Marshal.AllocHGlobal(8);
    HandleRef hout_sample = new HandleRef(tempout_sample, tempout_sample);
    // The slot is zeroed first, so if the native call never writes it, sample comes back as null
    // instead of reading leftover memory.
    Marshal.WriteIntPtr(tempout_sample, System.IntPtr.Zero); 
    try {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiem_ReadSample(swigCPtr, hout_sample), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    sample = (Marshal.ReadIntPtr(tempout_sample) == System.IntPtr.Zero) ? null : new CMediaSample(Marshal.ReadIntPtr(tempout_sample), true); CMediaSample.AutoUpcast(ref sample); Marshal.FreeHGlobal(tempout_sample); }
  }

  public Obratia.Dib.Result ResetCache() {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiem_ResetCache(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result SetStartTimecode(CTimeCode tc) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CCiem_SetStartTimecode(swigCPtr, CTimeCode.getCPtr(tc)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUltCache(CUltCache cache) {
    ModulePINVOKE.CCiem_SetUltCache(swigCPtr, CUltCache.getCPtr(cache));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSubtitleCache(CSubtitleCache cache) {
    ModulePINVOKE.CCiem_SetSubtitleCache(swigCPtr, CSubtitleCache.getCPtr(cache));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void FlushCaptionDecoder() {
    ModulePINVOKE.CCiem_FlushCaptionDecoder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it needs no CCiem instance. Null caches become zero handles, and the stream indexes
  /// are passed unchecked.
  /// </summary>
  public static void CopyStream(CUltCache src, CUltCache dest, int inStream, int outStream) {
    ModulePINVOKE.CCiem_CopyStream(CUltCache.getCPtr(src), CUltCache.getCPtr(dest), inStream, outStream);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static; data is passed by handle, so any change the native side makes shows up in the same
  /// CByteArray the caller holds.
  /// </summary>
  public static void FixControlCodes(CByteArray data, int outChannel) {
    ModulePINVOKE.CCiem_FixControlCodes(CByteArray.getCPtr(data), outChannel);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
