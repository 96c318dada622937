/*
 * Wraps a native video track indexer that reads samples from one track of an asset reader. It
 * reports indexing results such as duration, bitrate, sample count and whether indexing has
 * completed. Calls go through ModulePINVOKE with the stored handle; pointer results become owned
 * wrappers or null. Out-parameter reads pass an unmanaged slot for the native side to fill. Seek
 * distance, play-head direction and metadata reading are set and read on the native object. Time
 * code extraction comes both as a static helper over CMetadata and as a per-sample instance
 * method, and the decompressor wrapper derives from this class and overrides several of these
 * calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAssetVideoIndexer : CAssetVideoReader {
  /// <summary>
  /// Indexer-level native pointer; the reader base keeps the upcast form.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The native upcast converts the pointer for the reader base before this class stores the
  /// unconverted one.
  /// </summary>
  public CAssetVideoIndexer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetVideoIndexer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetVideoIndexer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; the flag is cleared first so a repeated Dispose cannot
        // delete twice, and the handle is zeroed either way before base disposal.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetVideoIndexer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAssetVideoIndexer dibObject) {
  }

  public static CAssetVideoIndexer Upcast(CObject dibObject) {
    if (dibObject==null)
      return null;
    // The source is acquired before being rewrapped as owned, so the new wrapper's disposal
    // deletes through this pointer.
    dibObject.Acquire();
    CAssetVideoIndexer result = new CAssetVideoIndexer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Static, so it needs no indexer handle; the time code is taken from the given metadata using
  /// source, and a zero result comes back as null.
  /// </summary>
  public static CTimeCodeMetadata ExtractTimeCode(CMetadata metadata, uint source) {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoIndexer_ExtractTimeCode__SWIG_0(CMetadata.getCPtr(metadata), source);
    CTimeCodeMetadata ret = (cPtr == IntPtr.Zero) ? null : new CTimeCodeMetadata(cPtr, true);
    CTimeCodeMetadata.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reader's handle (zero if null) and the unchecked index go to the native constructor, and
  /// the result is wrapped as owned.
  /// </summary>
  public CAssetVideoIndexer(CAssetReader2 reader, int index) : this(ModulePINVOKE.new_CAssetVideoIndexer(CAssetReader2.getCPtr(reader), index), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CFourList GetFormats() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoIndexer_GetFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetGraphicsContext(CGraphicsContext context) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoIndexer_SetGraphicsContext(swigCPtr, CGraphicsContext.getCPtr(context)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoIndexer_SetFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual, unlike the setter below, so subclasses cannot change how the flag is read.
  /// </summary>
  public bool GetMetadataEnabled() {
    bool ret = ModulePINVOKE.CAssetVideoIndexer_GetMetadataEnabled(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the flag on the native object; GetMetadataEnabled reads the same native state.
  /// </summary>
  public override Result SetMetadataEnabled(bool value) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoIndexer_SetMetadataEnabled(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoIndexer_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoIndexer_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so a subclass can replace it; the distance is forwarded without range checks.
  /// </summary>
  public virtual Result SetSeekDistance(int seekDistance) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoIndexer_SetSeekDistance(swigCPtr, seekDistance), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the value held by the native object, as set by SetSeekDistance.
  /// </summary>
  public virtual int GetSeekDistance() {
    int ret = ModulePINVOKE.CAssetVideoIndexer_GetSeekDistance(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CVideoProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoIndexer_GetProperties(swigCPtr);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The direction value is forwarded as given; any meaning of its sign is decided by native code.
  /// </summary>
  public override Result SetPlayHeadDirection(int direction) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoIndexer_SetPlayHeadDirection(swigCPtr, direction), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetPlayHeadDirection() {
    int ret = ModulePINVOKE.CAssetVideoIndexer_GetPlayHeadDirection(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native value is returned without conversion; GetTime and GetDuration also return raw
  /// native longs.
  /// </summary>
  public override long GetTimeScale() {
    long ret = ModulePINVOKE.CAssetVideoIndexer_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTime() {
    long ret = ModulePINVOKE.CAssetVideoIndexer_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool SeekTmp(long time, int options) {
    // Two overloads map to separate native functions, with and without options.
    bool ret = ModulePINVOKE.CAssetVideoIndexer_SeekTmp__SWIG_0(swigCPtr, time, options);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool SeekTmp(long time) {
    bool ret = ModulePINVOKE.CAssetVideoIndexer_SeekTmp__SWIG_1(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CVideoSample ReadSample() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoIndexer_ReadSample__SWIG_0(swigCPtr);
    // A zero pointer gives null; otherwise the sample is wrapped as owned and passed by ref
    // through AutoUpcast.
    CVideoSample ret = (cPtr == IntPtr.Zero) ? null : new CVideoSample(cPtr, true);
    CVideoSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ReadSample(out CVideoSample sample) {
    // Eight bytes hold a pointer on 32-bit and 64-bit processes alike; zeroing the slot makes an
    // unwritten result read back as null.
    IntPtr swig_b1 = Marshal.AllocHGlobal(8);
    HandleRef swig_b0 = new HandleRef(swig_b1, swig_b1);
Marshal.WriteIntPtr(swig_b1, System.IntPtr.Zero);

			try {
      Result ret = new Result(ModulePINVOKE.CAssetVideoIndexer_ReadSample__SWIG_1_0(swigCPtr, swig_b0), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
      } finally { 

					// The finally block runs on both return and throw, so the slot is always freed
					// and sample is always assigned before leaving.
					IntPtr swig_cptr_out = Marshal.ReadIntPtr(swig_b1);
					Marshal.FreeHGlobal(swig_b1);
        
		
      
      if (swig_cptr_out == IntPtr.Zero)
        sample = null;
      else {
        sample = new CVideoSample(swig_cptr_out, true);
        CVideoSample.AutoUpcast(ref sample);
      }
		
        
			}
  }

  /// <summary>
  /// Same slot pattern as ReadSample; the time is passed unchanged, the Result carries the outcome,
  /// and sample ends up null when the native call wrote no pointer.
  /// </summary>
  public Result GetSampleByTime(long time, out CVideoSample sample) {
    IntPtr swig_b1 = Marshal.AllocHGlobal(8);
    HandleRef swig_b0 = new HandleRef(swig_b1, swig_b1);
Marshal.WriteIntPtr(swig_b1, System.IntPtr.Zero);

			try {
      Result ret = new Result(ModulePINVOKE.CAssetVideoIndexer_GetSampleByTime(swigCPtr, time, swig_b0), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
      } finally { 

					// The pointer is read before the slot is freed, because reading after
					// FreeHGlobal would touch released memory.
					IntPtr swig_cptr_out = Marshal.ReadIntPtr(swig_b1);
					Marshal.FreeHGlobal(swig_b1);
        
		
      if (swig_cptr_out == IntPtr.Zero)
        sample = null;
      else {
        // A non-zero pointer is wrapped with ownership set to true.
        sample = new CVideoSample(swig_cptr_out, true);
        CVideoSample.AutoUpcast(ref sample);
      }
		
        
			}
  }

  /// <summary>
  /// Returns the native flag as is; no polling or waiting happens here.
  /// </summary>
  public override bool GetIndexerCompleted() {
    bool ret = ModulePINVOKE.CAssetVideoIndexer_GetIndexerCompleted(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw native duration with no conversion.
  /// </summary>
  public override long GetDuration() {
    long ret = ModulePINVOKE.CAssetVideoIndexer_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native value returned directly as a double.
  /// </summary>
  public double GetIndexedBitrate() {
    double ret = ModulePINVOKE.CAssetVideoIndexer_GetIndexedBitrate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native count returned directly as an int.
  /// </summary>
  public int GetIndexedSampleCount() {
    int ret = ModulePINVOKE.CAssetVideoIndexer_GetIndexedSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CTimeCodeMetadata ExtractTimeCode(CVideoSample sample, uint source) {
    // Unlike the static overload, this one passes the indexer's own handle along with the sample,
    // through a separate native entry point.
    IntPtr cPtr = ModulePINVOKE.CAssetVideoIndexer_ExtractTimeCode__SWIG_1(swigCPtr, CVideoSample.getCPtr(sample), source);
    CTimeCodeMetadata ret = (cPtr == IntPtr.Zero) ? null : new CTimeCodeMetadata(cPtr, true);
    CTimeCodeMetadata.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ReadMetadata(CVideoSample sample) {
    // A null sample reaches native code as a zero handle through CVideoSample.getCPtr.
    Result ret = new Result(ModulePINVOKE.CAssetVideoIndexer_ReadMetadata(swigCPtr, CVideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
