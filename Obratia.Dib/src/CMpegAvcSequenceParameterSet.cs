/*
 * Wraps a native sequence parameter set object in a managed class. Each instance holds a native
 * pointer in swigCPtr and a flag saying whether this wrapper must delete it. Instances come from
 * the default constructor, Create, Upcast or the raw-pointer constructor. Every query or setter
 * passes swigCPtr to a matching ModulePINVOKE entry point and, right after the call, rethrows any
 * exception waiting in SWIGPendingException. Dispose, called directly or by the finalizer, runs
 * the native delete at most once and then zeroes the handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpegAvcSequenceParameterSet : CObject, System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable while a native
  /// call that received it is running. It becomes IntPtr.Zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for calling the native delete. Dispose sets it to false
  /// before deleting, so a second Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without checking it. Pass cMemoryOwn true only if this
  /// wrapper should delete the object on Dispose or finalization. Passing true for a pointer that
  /// another wrapper also owns makes each of them issue its own delete.
  /// </summary>
  public CMpegAvcSequenceParameterSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null argument becomes a zero handle
  /// instead of throwing, so the native side receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(CMpegAvcSequenceParameterSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same release path as Dispose, so an owned native object that is never
  /// disposed is still deleted when the wrapper is collected.
  /// </summary>
  ~CMpegAvcSequenceParameterSet() {
    Dispose(false);
  }

  /// <summary>
  /// Suppresses finalization after the explicit release, because the finalizer would only find a
  /// zeroed handle and do nothing.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing argument is never read, so explicit disposal and finalization behave the same.
  /// The lock on this serializes concurrent Dispose calls. The zero-handle check makes every call
  /// after the first a no-op. A wrapper that does not own the pointer only forgets it and deletes
  /// nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete. If Dispose is entered again on this
          // path, it sees the flag as false and cannot free the object twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAvcSequenceParameterSet(swigCPtr);
        }
        // Resetting the handle even for non-owning wrappers means later method calls pass
        // IntPtr.Zero to native code rather than a pointer to an object that may already be gone.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// This explicit CObject implementation is hidden from editor browsing. It is reachable only
  /// through a CObject reference, as Upcast uses it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {

    // Sends the raw handle rather than the HandleRef and wraps the returned interface pointer with
    // this wrapper as its owner object, so this wrapper stays reachable while the result is in
    // use.
    return new HandleRef(this, ModulePINVOKE.CMpegAvcSequenceParameterSet_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The body is empty, so the reference passed in is left as it is. Create and Upcast therefore
  /// return the wrapper exactly as they built it.
  /// </summary>
  public static void AutoUpcast(ref CMpegAvcSequenceParameterSet dibObject) {
  }

  /// <summary>
  /// Returns null for a null input. Otherwise it builds a second, owning wrapper over the interface
  /// pointer of dibObject. The type of dibObject is not checked here; IsType reports the native
  /// type.
  /// </summary>
  public static CMpegAvcSequenceParameterSet Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // Acquire runs on the source before the new wrapper is created as owner. The new wrapper will
    // issue its own native delete when disposed, while dibObject keeps its own ownership state.
    dibObject.Acquire();
    CMpegAvcSequenceParameterSet ret = new CMpegAvcSequenceParameterSet(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

    /// <summary>
    /// Each read builds a new object by passing this wrapper to Module.DebugProperties.Create.
    /// Nothing is cached.
    /// </summary>
    public object DebugProperties {
        get {
            return Module.DebugProperties.Create(this);
        }
    }

  /// <summary>
  /// A zero pointer from native Create produces null rather than a wrapper around nothing. The
  /// pending-exception check runs after wrapping. If it throws, the owning wrapper already built is
  /// dropped, and only its finalizer will delete the native object.
  /// </summary>
  public static CMpegAvcSequenceParameterSet Create(uint format) {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcSequenceParameterSet_Create(format);
    CMpegAvcSequenceParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcSequenceParameterSet(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This static overload calls a different native entry than the instance GetLevel. It needs no
  /// existing object, only the four values passed in.
  /// </summary>
  public static byte GetLevel(uint width, uint height, double frame_rate, uint bit_rate) {
    byte ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetLevel__SWIG_0(width, height, frame_rate, bit_rate);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native object is created and adopted as owned before the pending check runs. If the
  /// constructor then throws, the partly built wrapper is still finalized, and the finalizer
  /// deletes the native object.
  /// </summary>
  public CMpegAvcSequenceParameterSet() : this(ModulePINVOKE.new_CMpegAvcSequenceParameterSet(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetProfile() {
    byte ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetProfile(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetConstraints() {
    byte ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetConstraints(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads from this instance through a separate native entry, unlike the static GetLevel overload
  /// above.
  /// </summary>
  public byte GetLevel() {
    byte ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetLevel__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetIdentifier() {
    uint ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsFrameMacroblocksOnly() {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_IsFrameMacroblocksOnly(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAdaptiveFrameFieldMacroblocks() {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_IsAdaptiveFrameFieldMacroblocks(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetTimeScale() {
    long ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetFrameDuration() {
    long ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetFrameDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns both values through out parameters in one native call. The bool is the native call's
  /// own result.
  /// </summary>
  public bool GetFrameRate(out long time_scale, out long frame_duration) {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetFrameRate(swigCPtr, out time_scale, out frame_duration);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetWidth() {
    int ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetWidth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetHeight() {
    int ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetHeight(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the native pointer of the caller's Rational32. The method itself returns only a bool,
  /// so any ratio comes back through that object, and the caller must supply one.
  /// </summary>
  public bool GetPixelAspectRatio(Rational32 value) {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetPixelAspectRatio(swigCPtr, Rational32.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches the format and the full-range flag together. The separate GetVideoFormat and
  /// GetVideoFullRangeFlag calls each read one of them.
  /// </summary>
  public bool GetVideoSignalType(out byte video_format, out bool video_full_range) {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetVideoSignalType(swigCPtr, out video_format, out video_full_range);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetVideoFormat() {
    byte ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetVideoFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetVideoFullRangeFlag() {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetVideoFullRangeFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changes the native object in place. Any wrapper sharing the same native pointer sees the new
  /// value.
  /// </summary>
  public void SetVideoFullRangeFlag(bool video_full_range_flag) {
    ModulePINVOKE.CMpegAvcSequenceParameterSet_SetVideoFullRangeFlag(swigCPtr, video_full_range_flag);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns all three colour fields at once through out parameters. Compare the values with the
  /// ColorPrimaries_, TransferCharacteristics_ and MatrixCoefficients_ constants below.
  /// </summary>
  public bool GetColorDescription(out byte color_primaries, out byte transfer_characteristics, out byte matrix_coefficients) {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetColorDescription(swigCPtr, out color_primaries, out transfer_characteristics, out matrix_coefficients);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the three single-field setters, which return nothing, this combined setter returns the
  /// native bool result.
  /// </summary>
  public bool SetColorDescription(byte color_primaries, byte transfer_characteristics, byte matrix_coefficients) {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_SetColorDescription(swigCPtr, color_primaries, transfer_characteristics, matrix_coefficients);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetColorPrimaries() {
    byte ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetColorPrimaries(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetColorPrimaries(byte color_primaries) {
    ModulePINVOKE.CMpegAvcSequenceParameterSet_SetColorPrimaries(swigCPtr, color_primaries);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetTransferCharacteristics() {
    byte ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetTransferCharacteristics(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTransferCharacteristics(byte transfer_characteristics) {
    ModulePINVOKE.CMpegAvcSequenceParameterSet_SetTransferCharacteristics(swigCPtr, transfer_characteristics);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetMatrixCoefficients() {
    byte ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetMatrixCoefficients(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMatrixCoefficients(byte matrix_coefficients) {
    ModulePINVOKE.CMpegAvcSequenceParameterSet_SetMatrixCoefficients(swigCPtr, matrix_coefficients);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumReferenceFrames() {
    uint ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetNumReferenceFrames(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumReorderFrames() {
    uint ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetNumReorderFrames(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compare the result with Monochrome, Chroma420, Chroma422 and Chroma444 below.
  /// </summary>
  public byte GetChromaFormat() {
    byte ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetChromaFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetTopFieldChromaLocation() {
    byte ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetTopFieldChromaLocation(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetBottomFieldChromaLocation() {
    byte ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetBottomFieldChromaLocation(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetCpbDpbDelaysPresent() {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetCpbDpbDelaysPresent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCpbRemovalDelayLength() {
    uint ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetCpbRemovalDelayLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetDpbOutputDelayLength() {
    uint ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetDpbOutputDelayLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetPicStructPresent() {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetPicStructPresent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetBitRate() {
    long ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetBitRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetVbvBufferSize() {
    long ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetVbvBufferSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLumaBitDepth() {
    byte ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetLumaBitDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetChromaBitDepth() {
    byte ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetChromaBitDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetColorDescriptionPresent() {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetColorDescriptionPresent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetFixedFrameRate() {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetFixedFrameRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTimingInfoPresent() {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetTimingInfoPresent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetVideoFullRange() {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetVideoFullRange(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetVideoSignalTypePresent() {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetVideoSignalTypePresent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each Result-returning method wraps the native result as owned (second argument true), so the
  /// caller holds a new Result that should be disposed. The pending check runs only after that
  /// wrapper exists.
  /// </summary>
  public Result AdjustNalHrdBitrate(double value) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcSequenceParameterSet_AdjustNalHrdBitrate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads from a NAL unit wrapper. CMpegAvcNalUnit.getCPtr turns a null unit into a zero handle
  /// for the native call.
  /// </summary>
  public Result Read(CMpegAvcNalUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcSequenceParameterSet_Read__SWIG_0(swigCPtr, CMpegAvcNalUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload reads from a bit stream that is reachable only as an opaque pointer wrapper. It
  /// uses its own native entry.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBitStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcSequenceParameterSet_Read__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBitStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes into the caller's NAL unit wrapper rather than returning new data, so the unit must
  /// exist before the call.
  /// </summary>
  public Result Write(CMpegAvcNalUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcSequenceParameterSet_Write(swigCPtr, CMpegAvcNalUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the CProperties object the caller passes in. The returned Result carries the native
  /// outcome.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcSequenceParameterSet_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Queries the native object. Upcast does not check type, so use this to test a wrapper before
  /// relying on it.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so this hides object.GetHashCode. Code that sees the
  /// instance as object, including dictionary and hash set lookups through the default comparer,
  /// uses the inherited hash instead of this native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Because it returns CString, this hides object.ToString rather than overriding it, so string
  /// interpolation and any call through an object reference get the default text. A zero native
  /// pointer yields null. Otherwise the CString is owned by the caller.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcSequenceParameterSet_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Upcast calls this on the source object before handing its interface pointer to a new owning
  /// wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegAvcSequenceParameterSet_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegAvcSequenceParameterSet_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native count as is; nothing on the managed side tracks it.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegAvcSequenceParameterSet_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These constants are read from native getters during static initialization. The native library
  /// must therefore be loadable the first time any static field of this type is touched. These four
  /// apply to GetChromaFormat.
  /// </summary>
  public readonly static byte Monochrome = ModulePINVOKE.CMpegAvcSequenceParameterSet_Monochrome_get();
  public readonly static byte Chroma420 = ModulePINVOKE.CMpegAvcSequenceParameterSet_Chroma420_get();
  public readonly static byte Chroma422 = ModulePINVOKE.CMpegAvcSequenceParameterSet_Chroma422_get();
  public readonly static byte Chroma444 = ModulePINVOKE.CMpegAvcSequenceParameterSet_Chroma444_get();
  public readonly static byte Component = ModulePINVOKE.CMpegAvcSequenceParameterSet_Component_get();
  /// <summary>
  /// Video format codes for GetVideoFormat and the video_format output of GetVideoSignalType.
  /// </summary>
  public readonly static byte PAL = ModulePINVOKE.CMpegAvcSequenceParameterSet_PAL_get();
  public readonly static byte NTSC = ModulePINVOKE.CMpegAvcSequenceParameterSet_NTSC_get();
  public readonly static byte SECAM = ModulePINVOKE.CMpegAvcSequenceParameterSet_SECAM_get();
  public readonly static byte MAC = ModulePINVOKE.CMpegAvcSequenceParameterSet_MAC_get();
  public readonly static byte VideoFormat_Unspecified = ModulePINVOKE.CMpegAvcSequenceParameterSet_VideoFormat_Unspecified_get();
  /// <summary>
  /// Colour primaries codes for GetColorPrimaries, SetColorPrimaries and the colour description
  /// calls.
  /// </summary>
  public readonly static byte ColorPrimaries_ITU_R_709_5 = ModulePINVOKE.CMpegAvcSequenceParameterSet_ColorPrimaries_ITU_R_709_5_get();
  public readonly static byte ColorPrimaries_Unspecified = ModulePINVOKE.CMpegAvcSequenceParameterSet_ColorPrimaries_Unspecified_get();
  public readonly static byte ColorPrimaries_ITU_R_470_2_M = ModulePINVOKE.CMpegAvcSequenceParameterSet_ColorPrimaries_ITU_R_470_2_M_get();
  public readonly static byte ColorPrimaries_ITU_R_470_2_B_G = ModulePINVOKE.CMpegAvcSequenceParameterSet_ColorPrimaries_ITU_R_470_2_B_G_get();
  public readonly static byte ColorPrimaries_SMPTE_170M = ModulePINVOKE.CMpegAvcSequenceParameterSet_ColorPrimaries_SMPTE_170M_get();
  public readonly static byte ColorPrimaries_SMPTE_240M = ModulePINVOKE.CMpegAvcSequenceParameterSet_ColorPrimaries_SMPTE_240M_get();
  public readonly static byte ColorPrimaries_GenericFilm = ModulePINVOKE.CMpegAvcSequenceParameterSet_ColorPrimaries_GenericFilm_get();
  /// <summary>
  /// Transfer characteristics codes for GetTransferCharacteristics, SetTransferCharacteristics and
  /// the colour description calls.
  /// </summary>
  public readonly static byte TransferCharacteristics_ITU_R_709_5 = ModulePINVOKE.CMpegAvcSequenceParameterSet_TransferCharacteristics_ITU_R_709_5_get();
  public readonly static byte TransferCharacteristics_Unspecified = ModulePINVOKE.CMpegAvcSequenceParameterSet_TransferCharacteristics_Unspecified_get();
  public readonly static byte TransferCharacteristics_ITU_R_470_2_M = ModulePINVOKE.CMpegAvcSequenceParameterSet_TransferCharacteristics_ITU_R_470_2_M_get();
  public readonly static byte TransferCharacteristics_ITU_R_470_2_B_G = ModulePINVOKE.CMpegAvcSequenceParameterSet_TransferCharacteristics_ITU_R_470_2_B_G_get();
  public readonly static byte TransferCharacteristics_SMPTE_170M = ModulePINVOKE.CMpegAvcSequenceParameterSet_TransferCharacteristics_SMPTE_170M_get();
  public readonly static byte TransferCharacteristics_SMPTE_240M = ModulePINVOKE.CMpegAvcSequenceParameterSet_TransferCharacteristics_SMPTE_240M_get();
  /// <summary>
  /// Matrix coefficients codes for GetMatrixCoefficients, SetMatrixCoefficients and the colour
  /// description calls.
  /// </summary>
  public readonly static byte MatrixCoefficients_ITU_R_709_5 = ModulePINVOKE.CMpegAvcSequenceParameterSet_MatrixCoefficients_ITU_R_709_5_get();
  public readonly static byte MatrixCoefficients_Unspecified = ModulePINVOKE.CMpegAvcSequenceParameterSet_MatrixCoefficients_Unspecified_get();
  public readonly static byte MatrixCoefficients_FCC = ModulePINVOKE.CMpegAvcSequenceParameterSet_MatrixCoefficients_FCC_get();
  public readonly static byte MatrixCoefficients_ITU_R_470_2_B_G = ModulePINVOKE.CMpegAvcSequenceParameterSet_MatrixCoefficients_ITU_R_470_2_B_G_get();
  public readonly static byte MatrixCoefficients_ITU_R_601_6_625 = ModulePINVOKE.CMpegAvcSequenceParameterSet_MatrixCoefficients_ITU_R_601_6_625_get();
  public readonly static byte MatrixCoefficients_ITU_R_601_6_525 = ModulePINVOKE.CMpegAvcSequenceParameterSet_MatrixCoefficients_ITU_R_601_6_525_get();
  public readonly static byte MatrixCoefficients_SMPTE_170M = ModulePINVOKE.CMpegAvcSequenceParameterSet_MatrixCoefficients_SMPTE_170M_get();
  public readonly static byte MatrixCoefficients_SMPTE_240M = ModulePINVOKE.CMpegAvcSequenceParameterSet_MatrixCoefficients_SMPTE_240M_get();
}

}
