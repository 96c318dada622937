/*
 * Wraps a native HEVC sequence parameter set in a disposable managed object, so callers can read
 * its fields, change its colour and range settings, and read or write it from an NAL unit. Each
 * instance holds a HandleRef to the native object and a flag saying whether it owns that object.
 * Every member forwards to a ModulePINVOKE entry point with that handle and then rethrows any
 * exception the native side left pending. Dispose, the finalizer and Upcast share the ownership
 * flag and the Acquire call to decide when the native delete runs. The colour and chroma constants
 * are read from the native library once, when the type is initialised.
 */
using GCHandle = System.Runtime.InteropServices.GCHandle;
using HandleRef = System.Runtime.InteropServices.HandleRef;
using Marshal = System.Runtime.InteropServices.Marshal;
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpegHevcSequenceParameterSet : CObject, IDisposable {
  /// <summary>
  /// Native pointer wrapped with this instance as its managed owner, so the wrapper stays alive for
  /// the duration of each P/Invoke call that receives it. Dispose resets it to a zero handle, and
  /// that zero is the marker that teardown has already happened.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must call the native delete on disposal. Dispose clears it before
  /// deleting, so the delete can run at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without copying it. With cMemoryOwn false, disposal only
  /// drops the handle; with true, disposal also calls the native delete for it.
  /// </summary>
  public CMpegHevcSequenceParameterSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Unwraps an instance for passing to native calls. A null instance maps to a handle of
  /// IntPtr.Zero, so the native side receives a null pointer rather than the call throwing here.
  /// </summary>
  public static HandleRef getCPtr(CMpegHevcSequenceParameterSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs only if Dispose was never called, because Dispose suppresses finalization.
  /// It passes false, which this class treats no differently from true, so an owned native object
  /// still gets deleted.
  /// </summary>
  ~CMpegHevcSequenceParameterSet() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises an explicit Dispose with the finalizer or another thread, and the
  /// zero-handle check makes repeat calls no-ops. Trace for an owned wrapper: the first call sees a
  /// non-zero handle and ownership true, clears ownership, deletes the native object and zeroes the
  /// handle. A second call sees the zero handle and does nothing. A non-owning wrapper only has its
  /// handle zeroed.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete so that no later path can reach the
          // delete again for this wrapper.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegHevcSequenceParameterSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject implementation, hidden from editors, that asks the native side for this
  /// object's CObject interface pointer. The result is wrapped with this instance so it stays
  /// reachable during use. Upcast relies on this call to get the pointer it adopts.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegHevcSequenceParameterSet_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Has an empty body, so the reference passed in is returned exactly as constructed. Upcast still
  /// calls it, which keeps the calling pattern the same as CString.AutoUpcast in ToString.
  /// </summary>
  static public void AutoUpcast(ref CMpegHevcSequenceParameterSet dibObject) {
  }

  /// <summary>
  /// Builds an owning wrapper of this type over another CObject's interface pointer, and returns
  /// null for null input. Acquire runs on the source first because the new wrapper is created with
  /// ownership set, so its Dispose will invoke the native delete for that pointer. Without this
  /// step, that delete would be unmatched by any acquisition.
  /// </summary>
  static public CMpegHevcSequenceParameterSet Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();
    CMpegHevcSequenceParameterSet upcastObject = new CMpegHevcSequenceParameterSet(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

  /// <summary>
  /// Gives debuggers a view of this object, built on each read by Module.DebugProperties.Create
  /// rather than cached.
  /// </summary>
  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Creates a fresh native object that this wrapper owns. If the native constructor leaves an
  /// exception pending, it is thrown only after the wrapper already exists; that wrapper is then
  /// left for the finalizer to delete.
  /// </summary>
  public CMpegHevcSequenceParameterSet() : this(ModulePINVOKE.new_CMpegHevcSequenceParameterSet(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every accessor below follows this pattern: call the native entry point with the handle, then
  /// throw any pending native exception, in which case the returned value is discarded. The
  /// identifier is the native unsigned value unchanged.
  /// </summary>
  public uint GetIdentifier() {
    uint ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the identifier of the video parameter set this sequence refers to, as a byte straight
  /// from the native object.
  /// </summary>
  public byte GetVideoParameterSetIdentifier() {
    byte ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetVideoParameterSetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetReorderDepth() {
    byte ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetReorderDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Width and height below come back as int, while these layer and depth fields come back as byte.
  /// Callers doing arithmetic on them should widen them first.
  /// </summary>
  public byte GetMaximumSubLayers() {
    byte ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetMaximumSubLayers(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTemporalIdNesting() {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetTemporalIdNesting(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result can be compared with the Monochrome, Chroma420, Chroma422 and Chroma444 constants
  /// defined at the end of the class.
  /// </summary>
  public byte GetChromaFormat() {
    byte ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetChromaFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetTopFieldChromaLocation() {
    byte ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetTopFieldChromaLocation(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetBottomFieldChromaLocation() {
    byte ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetBottomFieldChromaLocation(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetWidth() {
    int ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetWidth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetHeight() {
    int ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetHeight(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLumaBitDepth() {
    byte ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetLumaBitDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetChromaBitDepth() {
    byte ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetChromaBitDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call fills the caller-supplied Rational32 through its handle rather than returning
  /// a new object. The caller therefore has to allocate value beforehand, and the boolean is the
  /// native result passed through.
  /// </summary>
  public bool GetPixelAspectRatio(Rational32 value) {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetPixelAspectRatio(swigCPtr, Rational32.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both outputs are written through out parameters by the native call, and its boolean result is
  /// returned unchanged. GetVideoFormat and GetVideoFullRangeFlag read the same two fields one at a
  /// time.
  /// </summary>
  public bool GetVideoSignalType(out byte video_format, out bool video_full_range) {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetVideoSignalType(swigCPtr, out video_format, out video_full_range);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetVideoFormat() {
    byte ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetVideoFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetVideoFullRangeFlag() {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetVideoFullRangeFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changes the native object in place. The new flag is only part of the NAL data once Write is
  /// called.
  /// </summary>
  public void SetVideoFullRangeFlag(bool video_full_range_flag) {
    ModulePINVOKE.CMpegHevcSequenceParameterSet_SetVideoFullRangeFlag(swigCPtr, video_full_range_flag);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads all three colour description bytes in a single native call through out parameters, with
  /// the native boolean result passed through. The values can be matched against the
  /// ColorPrimaries_, TransferCharacteristics_ and MatrixCoefficients_ constants.
  /// </summary>
  public bool GetColorDescription(out byte color_primaries, out byte transfer_characteristics, out byte matrix_coefficients) {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetColorDescription(swigCPtr, out color_primaries, out transfer_characteristics, out matrix_coefficients);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets all three colour fields at once and returns the native boolean, unlike the single-field
  /// setters below, which return nothing.
  /// </summary>
  public bool SetColorDescription(byte color_primaries, byte transfer_characteristics, byte matrix_coefficients) {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_SetColorDescription(swigCPtr, color_primaries, transfer_characteristics, matrix_coefficients);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetColorPrimaries() {
    byte ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetColorPrimaries(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three single-field setters change only the named field on the native object, and give no
  /// success result back to the caller.
  /// </summary>
  public void SetColorPrimaries(byte color_primaries) {
    ModulePINVOKE.CMpegHevcSequenceParameterSet_SetColorPrimaries(swigCPtr, color_primaries);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetTransferCharacteristics() {
    byte ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetTransferCharacteristics(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTransferCharacteristics(byte transfer_characteristics) {
    ModulePINVOKE.CMpegHevcSequenceParameterSet_SetTransferCharacteristics(swigCPtr, transfer_characteristics);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetMatrixCoefficients() {
    byte ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetMatrixCoefficients(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMatrixCoefficients(byte matrix_coefficients) {
    ModulePINVOKE.CMpegHevcSequenceParameterSet_SetMatrixCoefficients(swigCPtr, matrix_coefficients);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Timing is returned as two 64-bit integers, a time scale and a frame duration. For example, a
  /// time scale of 60000 with a duration of 1001 gives 60000 / 1001, about 59.94 frames per second.
  /// </summary>
  public bool GetFrameRate(out long time_scale, out long frame_duration) {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetFrameRate(swigCPtr, out time_scale, out frame_duration);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetMinimumSpatialSegmentation() {
    uint ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetMinimumSpatialSegmentation(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flag getters from here to GetSubPicHrdParamsPresent each return one native boolean with no
  /// arguments. GetVideoFullRange and GetVideoFullRangeFlag are separate native entry points.
  /// </summary>
  public bool GetFrameFieldInfoPresent() {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetFrameFieldInfoPresent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetFieldSequence() {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetFieldSequence(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetProgressive() {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetProgressive(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetInterlaced() {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetInterlaced(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetColorDescriptionPresent() {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetColorDescriptionPresent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTimingInfoPresent() {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetTimingInfoPresent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetVideoFullRange() {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetVideoFullRange(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetVideoSignalTypePresent() {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetVideoSignalTypePresent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetSubPicHrdParamsPresent() {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetSubPicHrdParamsPresent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned Result is built with ownership, so the caller's Result releases its native object
  /// when disposed. The hrd parameters and sub-layer count are passed through as given, with no
  /// range checks on this side.
  /// </summary>
  public Result AdjustHrdBitrate(MpegHevcHrdParameters hrd, uint numSubLayers, double value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcSequenceParameterSet_AdjustHrdBitrate(swigCPtr, MpegHevcHrdParameters.getCPtr(hrd), numSubLayers, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only a value, with no explicit HRD parameters, and wraps the native return in an owning
  /// Result like the other Result-returning calls.
  /// </summary>
  public Result AdjustNalHrdBitrate(double value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcSequenceParameterSet_AdjustNalHrdBitrate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no arguments. Its outcome is reported only through the returned Result, which the caller
  /// owns.
  /// </summary>
  public Result SetFixedHrdFrameRate() {
    Result ret = new Result(ModulePINVOKE.CMpegHevcSequenceParameterSet_SetFixedHrdFrameRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The layer index is passed as a byte to the native side with no managed bounds check. The
  /// 64-bit return is used because bit rates can exceed int range.
  /// </summary>
  public long GetBitRate(byte layer) {
    long ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetBitRate(swigCPtr, layer);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same per-layer indexing as GetBitRate and returns a 64-bit buffer size.
  /// </summary>
  public long GetVbvBufferSize(byte layer) {
    long ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetVbvBufferSize(swigCPtr, layer);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parses this object's fields from the given NAL unit. A null nal_unit reaches the native side
  /// as a zero pointer via getCPtr. Any outcome other than a thrown exception comes back in the
  /// owned Result.
  /// </summary>
  public Result Read(CMpegHevcNalUnit nal_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcSequenceParameterSet_Read(swigCPtr, CMpegHevcNalUnit.getCPtr(nal_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serialises the current fields, including any changes made through the setters, into the given
  /// NAL unit.
  /// </summary>
  public Result Write(CMpegHevcNalUnit nal_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcSequenceParameterSet_Write(swigCPtr, CMpegHevcNalUnit.getCPtr(nal_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills a caller-supplied CProperties instead of returning a new one, and reports the outcome as
  /// an owned Result.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcSequenceParameterSet_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code for this object, a value IsType can be checked against.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The type test is done entirely by the native object, and this wrapper adds no logic of its
  /// own.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The hash comes from the native object, not from this wrapper's managed identity.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native side yields null. Otherwise the result is an owning CString
  /// that the caller must dispose. The CString is created before the pending-exception check, so on
  /// a throw it is left for its finalizer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcSequenceParameterSet_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native Acquire. Upcast calls Acquire on its source before building an owning
  /// wrapper, so this call is part of how shared native objects are accounted for.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegHevcSequenceParameterSet_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to the native Release with this wrapper's handle. Unlike Dispose, it leaves the
  /// handle and ownership flag unchanged.
  /// </summary>
  public void Release() {
    ModulePINVOKE.CMpegHevcSequenceParameterSet_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native reference count as an int, which is useful for checking that Acquire and
  /// Release calls are balanced.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegHevcSequenceParameterSet_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These constants are static readonly fields filled from native getters during type
  /// initialisation. Their values are therefore fixed for the life of the process, and using the
  /// class requires the native library to be loadable.
  /// </summary>
  public readonly static byte Monochrome = ModulePINVOKE.CMpegHevcSequenceParameterSet_Monochrome_get();
  public readonly static byte Chroma420 = ModulePINVOKE.CMpegHevcSequenceParameterSet_Chroma420_get();
  public readonly static byte Chroma422 = ModulePINVOKE.CMpegHevcSequenceParameterSet_Chroma422_get();
  public readonly static byte Chroma444 = ModulePINVOKE.CMpegHevcSequenceParameterSet_Chroma444_get();
  /// <summary>
  /// ColorPrimaries_ values are the codes that GetColorPrimaries returns and SetColorPrimaries or
  /// SetColorDescription accept.
  /// </summary>
  public readonly static byte ColorPrimaries_ITU_R_709_5 = ModulePINVOKE.CMpegHevcSequenceParameterSet_ColorPrimaries_ITU_R_709_5_get();
  public readonly static byte ColorPrimaries_Unspecified = ModulePINVOKE.CMpegHevcSequenceParameterSet_ColorPrimaries_Unspecified_get();
  public readonly static byte ColorPrimaries_ITU_R_470_2_M = ModulePINVOKE.CMpegHevcSequenceParameterSet_ColorPrimaries_ITU_R_470_2_M_get();
  public readonly static byte ColorPrimaries_ITU_R_470_2_B_G = ModulePINVOKE.CMpegHevcSequenceParameterSet_ColorPrimaries_ITU_R_470_2_B_G_get();
  public readonly static byte ColorPrimaries_SMPTE_170M = ModulePINVOKE.CMpegHevcSequenceParameterSet_ColorPrimaries_SMPTE_170M_get();
  public readonly static byte ColorPrimaries_SMPTE_240M = ModulePINVOKE.CMpegHevcSequenceParameterSet_ColorPrimaries_SMPTE_240M_get();
  public readonly static byte ColorPrimaries_GenericFilm = ModulePINVOKE.CMpegHevcSequenceParameterSet_ColorPrimaries_GenericFilm_get();
  public readonly static byte ColorPrimaries_ITU_R_2020 = ModulePINVOKE.CMpegHevcSequenceParameterSet_ColorPrimaries_ITU_R_2020_get();
  public readonly static byte ColorPrimaries_SMPTE_ST428 = ModulePINVOKE.CMpegHevcSequenceParameterSet_ColorPrimaries_SMPTE_ST428_get();
  /// <summary>
  /// TransferCharacteristics_ values pair with GetTransferCharacteristics,
  /// SetTransferCharacteristics and the second byte of the colour description calls.
  /// </summary>
  public readonly static byte TransferCharacteristics_ITU_R_709_5 = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_ITU_R_709_5_get();
  public readonly static byte TransferCharacteristics_Unspecified = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_Unspecified_get();
  public readonly static byte TransferCharacteristics_ITU_R_470_2_M = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_ITU_R_470_2_M_get();
  public readonly static byte TransferCharacteristics_ITU_R_470_2_B_G = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_ITU_R_470_2_B_G_get();
  public readonly static byte TransferCharacteristics_SMPTE_170M = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_SMPTE_170M_get();
  public readonly static byte TransferCharacteristics_SMPTE_240M = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_SMPTE_240M_get();
  public readonly static byte TransferCharacteristics_Linear = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_Linear_get();
  public readonly static byte TransferCharacteristics_Logarithmic_100 = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_Logarithmic_100_get();
  public readonly static byte TransferCharacteristics_Logarithmic_Sqrt100 = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_Logarithmic_Sqrt100_get();
  public readonly static byte TransferCharacteristics_IEC_61966_2_4 = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_IEC_61966_2_4_get();
  public readonly static byte TransferCharacteristics_ITU_R_1361 = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_ITU_R_1361_get();
  public readonly static byte TransferCharacteristics_IEC_61966_2_1 = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_IEC_61966_2_1_get();
  public readonly static byte TransferCharacteristics_ITU_R_2020_10BIT = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_ITU_R_2020_10BIT_get();
  public readonly static byte TransferCharacteristics_ITU_R_2020_12BIT = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_ITU_R_2020_12BIT_get();
  public readonly static byte TransferCharacteristics_SMPTE_ST2084 = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_SMPTE_ST2084_get();
  public readonly static byte TransferCharacteristics_SMPTE_ST428 = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_SMPTE_ST428_get();
  public readonly static byte TransferCharacteristics_STD_B67_HLG = ModulePINVOKE.CMpegHevcSequenceParameterSet_TransferCharacteristics_STD_B67_HLG_get();
  /// <summary>
  /// MatrixCoefficients_ values pair with GetMatrixCoefficients, SetMatrixCoefficients and the
  /// third byte of the colour description calls.
  /// </summary>
  public readonly static byte MatrixCoefficients_RGB = ModulePINVOKE.CMpegHevcSequenceParameterSet_MatrixCoefficients_RGB_get();
  public readonly static byte MatrixCoefficients_ITU_R_709_5 = ModulePINVOKE.CMpegHevcSequenceParameterSet_MatrixCoefficients_ITU_R_709_5_get();
  public readonly static byte MatrixCoefficients_Unspecified = ModulePINVOKE.CMpegHevcSequenceParameterSet_MatrixCoefficients_Unspecified_get();
  public readonly static byte MatrixCoefficients_FCC = ModulePINVOKE.CMpegHevcSequenceParameterSet_MatrixCoefficients_FCC_get();
  public readonly static byte MatrixCoefficients_ITU_R_470_2_B_G = ModulePINVOKE.CMpegHevcSequenceParameterSet_MatrixCoefficients_ITU_R_470_2_B_G_get();
  public readonly static byte MatrixCoefficients_SMPTE_170M = ModulePINVOKE.CMpegHevcSequenceParameterSet_MatrixCoefficients_SMPTE_170M_get();
  public readonly static byte MatrixCoefficients_SMPTE_240M = ModulePINVOKE.CMpegHevcSequenceParameterSet_MatrixCoefficients_SMPTE_240M_get();
  public readonly static byte MatrixCoefficients_ITU_R_2020_NONCONSTANT_LUMINANCE = ModulePINVOKE.CMpegHevcSequenceParameterSet_MatrixCoefficients_ITU_R_2020_NONCONSTANT_LUMINANCE_get();
  public readonly static byte MatrixCoefficients_ITU_R_2020_CONSTANT_LUMINANCE = ModulePINVOKE.CMpegHevcSequenceParameterSet_MatrixCoefficients_ITU_R_2020_CONSTANT_LUMINANCE_get();
}

}
