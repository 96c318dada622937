/*
 * Wraps one native CMpegHevcDecoderConfiguration object behind a managed class, and every member
 * forwards to a ModulePINVOKE entry point. Each instance holds only a HandleRef to the native
 * object and a flag that says whether it must delete that object, so all field values live on the
 * native side. After each native call, the wrapper checks SWIGPendingException and rethrows
 * anything native code queued. Other failures come back as Result values that this class never
 * inspects. Methods with out parameters share one pattern: allocate an 8-byte unmanaged slot, zero
 * it, let native code write a pointer into it, then in a finally block read it back, free it and
 * wrap any non-zero pointer in a new owning wrapper. Instances come from the public constructors,
 * the Create overloads or Upcast from another CObject.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Keeps no field data of its own, so two wrappers over the same native pointer always see the same
/// values, and a change made through one is visible through the other.
/// </summary>
public class CMpegHevcDecoderConfiguration : CObject, IDisposable {
  /// <summary>
  /// The HandleRef names this wrapper as its owner, which keeps this object reachable for the
  /// length of each P/Invoke call that receives it; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must call the native delete; Dispose clears it before deleting, so a
  /// repeated or overlapping Dispose cannot delete the same object twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer without checking it; if two wrappers are given the same pointer with
  /// cMemoryOwn true, both will call the native delete on it, which is why Upcast acquires first.
  /// </summary>
  public CMpegHevcDecoderConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero pointer instead of throwing, so static callers can pass an
  /// optional argument straight through to native code.
  /// </summary>
  public static HandleRef getCPtr(CMpegHevcDecoderConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization; it can run
  /// on the finalizer thread, which is one reason Dispose takes a lock.
  /// </summary>
  ~CMpegHevcDecoderConfiguration() {
    Dispose();
  }

  /// <summary>
  /// A second call does nothing further, because the first call zeroes the handle and the check
  /// below then skips both the delete and the reset; a non-owning wrapper only forgets its pointer.
  /// </summary>
  public virtual void Dispose() {
    // Serializes a user call against the finalizer or another thread, so the ownership flag and
    // handle are read and changed as one step.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegHevcDecoderConfiguration(swigCPtr);
        }
        // Zeroed for owned and borrowed pointers alike, so any member called after Dispose passes
        // a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Sits outside the handle check, so even a wrapper created over a zero pointer is taken off
      // the finalization queue on its first Dispose.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Explicit CObject implementation, hidden from editor completion; asks native code for this
  /// object's CObject interface pointer, and the returned HandleRef names this wrapper so it stays
  /// reachable while that handle is used.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr()
  {
    return new HandleRef(this, ModulePINVOKE.CMpegHevcDecoderConfiguration_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The body is empty, so the reference passed in is left exactly as it was; Create, Upcast and
  /// the out overload of Create still call it on each new wrapper.
  /// </summary>
  public static void AutoUpcast(ref CMpegHevcDecoderConfiguration dibObject) {
  }

  /// <summary>
  /// Builds a new wrapper of this class over any CObject's interface pointer without checking its
  /// native type; callers can test IsType(Type) first. Acquire runs on the source before the new
  /// wrapper is made owning, so the delete that wrapper's Dispose will call is paired with that
  /// added hold rather than with the source's. Null in gives null out.
  /// </summary>
  public static CMpegHevcDecoderConfiguration Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpegHevcDecoderConfiguration upCastObject = new CMpegHevcDecoderConfiguration(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upCastObject);
    return upCastObject;
  }

  /// <summary>
  /// Calls Module.DebugProperties.Create on every read, so each access builds a fresh object and
  /// nothing is cached.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Builds a configuration from an access unit on the native side. A zero pointer back becomes
  /// null, so a null return means nothing was built. The pending-exception check runs only after
  /// the owning wrapper has been made.
  /// </summary>
  public static CMpegHevcDecoderConfiguration Create(SWIGTYPE_p_Obratia__Dib__CMpegHevcAccessUnit access_unit) {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcDecoderConfiguration_Create__SWIG_0(SWIGTYPE_p_Obratia__Dib__CMpegHevcAccessUnit.getCPtr(access_unit));
    CMpegHevcDecoderConfiguration ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcDecoderConfiguration(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same build from an access unit, but the status comes back as a Result and the object through
  /// the out parameter.
  /// </summary>
  public static Result Create(SWIGTYPE_p_Obratia__Dib__CMpegHevcAccessUnit access_unit, out CMpegHevcDecoderConfiguration config) {
    // The slot holds one native pointer; 8 bytes covers IntPtr.Size in both 32-bit and 64-bit
    // processes.
    IntPtr config_out = Marshal.AllocHGlobal(8);
    // The HandleRef's owner is the raw slot address, not a managed object, so the slot's lifetime
    // depends only on the FreeHGlobal in the finally block.
    HandleRef config_outHandleRef = new HandleRef(config_out, config_out);
    // Zeroed first so that if native code returns without writing the slot, the finally block
    // reads zero and sets config to null instead of wrapping uninitialized memory.
    Marshal.WriteIntPtr(config_out, IntPtr.Zero);
    try {
      // The returned native pointer is wrapped in a Result with true, the same owning flag these
      // wrappers use, and returned to the caller.
      Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_Create__SWIG_1(SWIGTYPE_p_Obratia__Dib__CMpegHevcAccessUnit.getCPtr(access_unit), config_outHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The finally block runs both on success and when the pending exception is thrown, so the
      // slot is freed and config is assigned on every path; a pointer written before a failure is
      // still wrapped and owned.
      IntPtr tmp_config = Marshal.ReadIntPtr(config_out);
      Marshal.FreeHGlobal(config_out);
      if (tmp_config == IntPtr.Zero) {
        config = null;
      } else {
        // Owning wrapper, so disposing config calls the native delete on the object this call
        // produced.
        config = new CMpegHevcDecoderConfiguration(tmp_config, true);
        AutoUpcast(ref config);
      }
    }
  }

  /// <summary>
  /// Native code allocates a new object that this wrapper then owns; the pending-exception check
  /// runs only after this(...) has already stored the pointer.
  /// </summary>
  public CMpegHevcDecoderConfiguration() : this(ModulePINVOKE.new_CMpegHevcDecoderConfiguration(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each getter reads its field straight from the native object on every call, with no caching.
  /// Each setter hands back the native status as a Result that this class never inspects, so a
  /// caller that ignores it will not notice a failed set.
  /// </summary>
  public byte GetProfileSpace() {
    byte ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetProfileSpace(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No range check happens here: any byte value reaches native code, which alone decides whether
  /// to accept it.
  /// </summary>
  public Result SetProfileSpace(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetProfileSpace(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The tier is exposed only as a bool, both when read here and when written by SetTier.
  /// </summary>
  public bool GetTier() {
    bool ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetTier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTier(bool value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetTier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetProfile() {
    byte ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetProfile(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProfile(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetProfile(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A 32-bit value passed through unchanged in both directions.
  /// </summary>
  public uint GetProfileCompatibility() {
    uint ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetProfileCompatibility(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProfileCompatibility(uint value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetProfileCompatibility(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetConstraints() {
    ushort ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetConstraints(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetConstraints(ushort value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetConstraints(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLevel() {
    byte ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetLevel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLevel(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetLevel(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetMinimumSpatialSegmentation() {
    ushort ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetMinimumSpatialSegmentation(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMinimumSpatialSegmentation(ushort value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetMinimumSpatialSegmentation(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetParallelismType() {
    byte ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetParallelismType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetParallelismType(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetParallelismType(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetChromaFormat() {
    byte ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetChromaFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChromaFormat(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetChromaFormat(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLumaBitDepth() {
    byte ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetLumaBitDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLumaBitDepth(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetLumaBitDepth(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetChromaBitDepth() {
    byte ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetChromaBitDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChromaBitDepth(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetChromaBitDepth(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetAverageFrameRate() {
    ushort ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetAverageFrameRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAverageFrameRate(ushort value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetAverageFrameRate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetConstantFrameRate() {
    byte ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetConstantFrameRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetConstantFrameRate(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetConstantFrameRate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetTemporalLayerCount() {
    byte ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetTemporalLayerCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTemporalLayerCount(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetTemporalLayerCount(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTemporalIdNested() {
    bool ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetTemporalIdNested(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTemporalIdNested(bool value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetTemporalIdNested(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses int on both the getter and the setter, so negative or oversized values reach native code
  /// without any check in this wrapper.
  /// </summary>
  public int GetNalUnitLengthSize() {
    int ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetNalUnitLengthSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetNalUnitLengthSize(int value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_SetNalUnitLengthSize(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with the int-index overload below for walking the sets by position; this wrapper does no
  /// bounds check on the index.
  /// </summary>
  public int GetVideoParameterSetCount() {
    int ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetVideoParameterSetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller supplies the pointer-to-pointer target as an opaque type, so the result lands in
  /// storage the caller already holds and no managed wrapper or ownership is created here.
  /// </summary>
  public Result GetVideoParameterSet(int index, SWIGTYPE_p_p_Obratia__Dib__CMpegHevcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetVideoParameterSet__SWIG_0(swigCPtr, index, SWIGTYPE_p_p_Obratia__Dib__CMpegHevcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no index and reads back through a zeroed slot as Create does. A non-zero result becomes
  /// an owning CMpegHevcVideoParameterSet, with no AutoUpcast call on it.
  /// </summary>
  public Result GetVideoParameterSet(out CMpegHevcVideoParameterSet vps) {
    IntPtr vps_out = Marshal.AllocHGlobal(8);
    HandleRef vps_outHandleRef = new HandleRef(vps_out, vps_out);
    Marshal.WriteIntPtr(vps_out, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetVideoParameterSet__SWIG_1(swigCPtr, vps_outHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmp_vps = Marshal.ReadIntPtr(vps_out);
      Marshal.FreeHGlobal(vps_out);
      if (tmp_vps == IntPtr.Zero) {
        vps = null;
      } else {
        vps = new CMpegHevcVideoParameterSet(tmp_vps, true);
      }
    }
  }

  /// <summary>
  /// The encoded overload takes a list of NAL units and the decoded overload below takes a list of
  /// parameter sets. The overload is chosen at compile time from the argument's static type, so a
  /// bare null literal is ambiguous between the two and has to be cast.
  /// </summary>
  public Result GetVideoParameterSets(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcNalUnit_t encoded) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetVideoParameterSets__SWIG_0(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcNalUnit_t.getCPtr(encoded)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetVideoParameterSets(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcVideoParameterSet_t decoded) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetVideoParameterSets__SWIG_1(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcVideoParameterSet_t.getCPtr(decoded)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two ways to add a set: from raw bytes in a CByteArray, or from an existing NAL unit object.
  /// Both forward the handle and return the native status.
  /// </summary>
  public Result AddVideoParameterSet(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_AddVideoParameterSet__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddVideoParameterSet(SWIGTYPE_p_Obratia__Dib__CMpegHevcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_AddVideoParameterSet__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpegHevcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same count, index and list pattern as the video parameter sets above.
  /// </summary>
  public int GetSequenceParameterSetCount() {
    int ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetSequenceParameterSetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetSequenceParameterSet(int index, SWIGTYPE_p_p_Obratia__Dib__CMpegHevcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetSequenceParameterSet__SWIG_0(swigCPtr, index, SWIGTYPE_p_p_Obratia__Dib__CMpegHevcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an identifier this overload mirrors the video-set out overload: a zeroed slot is read
  /// back and a non-zero pointer becomes an owning CMpegHevcSequenceParameterSet.
  /// </summary>
  public Result GetSequenceParameterSet(out CMpegHevcSequenceParameterSet sps) {
    IntPtr sps_out = Marshal.AllocHGlobal(8);
    HandleRef sps_outHandleRef = new HandleRef(sps_out, sps_out);
    Marshal.WriteIntPtr(sps_out, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetSequenceParameterSet__SWIG_1(swigCPtr, sps_outHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmp_sps = Marshal.ReadIntPtr(sps_out);
      Marshal.FreeHGlobal(sps_out);
      if (tmp_sps == IntPtr.Zero) {
        sps = null;
      } else {
        sps = new CMpegHevcSequenceParameterSet(tmp_sps, true);
      }
    }
  }

  /// <summary>
  /// The uint identifier selects a set by its id, not by position; the int overload above takes a
  /// position. Passing an int variable still picks the index overload, because it has a different
  /// second parameter.
  /// </summary>
  public Result GetSequenceParameterSet(uint identifier, out CMpegHevcSequenceParameterSet sps) {
    IntPtr sps_out = Marshal.AllocHGlobal(8);
    HandleRef sps_outHandleRef = new HandleRef(sps_out, sps_out);
    Marshal.WriteIntPtr(sps_out, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetSequenceParameterSet__SWIG_2(swigCPtr, identifier, sps_outHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmp_sps = Marshal.ReadIntPtr(sps_out);
      Marshal.FreeHGlobal(sps_out);
      if (tmp_sps == IntPtr.Zero) {
        sps = null;
      } else {
        sps = new CMpegHevcSequenceParameterSet(tmp_sps, true);
      }
    }
  }

  public Result GetSequenceParameterSets(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcNalUnit_t encoded) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetSequenceParameterSets__SWIG_0(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcNalUnit_t.getCPtr(encoded)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetSequenceParameterSets(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcSequenceParameterSet_t decoded) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetSequenceParameterSets__SWIG_1(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcSequenceParameterSet_t.getCPtr(decoded)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSequenceParameterSet(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_AddSequenceParameterSet__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSequenceParameterSet(SWIGTYPE_p_Obratia__Dib__CMpegHevcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_AddSequenceParameterSet__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpegHevcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPictureParameterSetCount() {
    int ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetPictureParameterSetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetPictureParameterSet(int index, SWIGTYPE_p_p_Obratia__Dib__CMpegHevcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetPictureParameterSet__SWIG_0(swigCPtr, index, SWIGTYPE_p_p_Obratia__Dib__CMpegHevcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with sequence sets, uint selects by identifier and int by position; a zero slot after the
  /// call leaves pps null.
  /// </summary>
  public Result GetPictureParameterSet(uint identifier, out CMpegHevcPictureParameterSet pps) {
    IntPtr pps_out = Marshal.AllocHGlobal(8);
    HandleRef pps_outHandleRef = new HandleRef(pps_out, pps_out);
    Marshal.WriteIntPtr(pps_out, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetPictureParameterSet__SWIG_1(swigCPtr, identifier, pps_outHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmp_pps = Marshal.ReadIntPtr(pps_out);
      Marshal.FreeHGlobal(pps_out);
      if (tmp_pps == IntPtr.Zero) {
        pps = null;
      } else {
        pps = new CMpegHevcPictureParameterSet(tmp_pps, true);
      }
    }
  }

  public Result GetPictureParameterSets(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcNalUnit_t encoded) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetPictureParameterSets__SWIG_0(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcNalUnit_t.getCPtr(encoded)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The decoded list comes back through an out parameter as an owning
  /// CMpegHevcPictureParameterSetList, so disposing it deletes the native list.
  /// </summary>
  public Result GetPictureParameterSets(out CMpegHevcPictureParameterSetList decoded) {
    IntPtr decoded_out = Marshal.AllocHGlobal(8);
    HandleRef decoded_outHandleRef = new HandleRef(decoded_out, decoded_out);
    Marshal.WriteIntPtr(decoded_out, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetPictureParameterSets__SWIG_1(swigCPtr, decoded_outHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmp_decoded = Marshal.ReadIntPtr(decoded_out);
      Marshal.FreeHGlobal(decoded_out);
      if (tmp_decoded == IntPtr.Zero) {
        decoded = null;
      } else {
        decoded = new CMpegHevcPictureParameterSetList(tmp_decoded, true);
      }
    }
  }

  public Result AddPictureParameterSet(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_AddPictureParameterSet__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddPictureParameterSet(SWIGTYPE_p_Obratia__Dib__CMpegHevcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_AddPictureParameterSet__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpegHevcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count for the index overload below; as with the parameter sets, the index is passed to native
  /// code unchecked.
  /// </summary>
  public int GetSupplementalEnhancementInformationCount() {
    int ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetSupplementalEnhancementInformationCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetSupplementalEnhancementInformation(int index, SWIGTYPE_p_p_Obratia__Dib__CMpegHevcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetSupplementalEnhancementInformation__SWIG_0(swigCPtr, index, SWIGTYPE_p_p_Obratia__Dib__CMpegHevcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enumerator is wrapped with ownership false, so disposing the returned wrapper never
  /// deletes the native enumerator. A zero pointer yields null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpegHevcNalUnit_t GetSupplementalEnhancementInformation() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetSupplementalEnhancementInformation__SWIG_1(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpegHevcNalUnit_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpegHevcNalUnit_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSupplementalEnhancementInformation(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_AddSupplementalEnhancementInformation__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSupplementalEnhancementInformation(SWIGTYPE_p_Obratia__Dib__CMpegHevcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_AddSupplementalEnhancementInformation__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpegHevcNalUnit.getCPtr(nal)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owning CString built on the native side; a zero pointer yields null.
  /// </summary>
  public CString GetCodecString() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetCodecString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is read from native code on every call.
  /// </summary>
  public int GetLength() {
    int ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parses the buffer into this existing object rather than building a new one, unlike Create,
  /// which builds from an access unit; the outcome is only in the Result.
  /// </summary>
  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_Read(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serializes through a zeroed slot like the other out methods; a non-zero pointer becomes an
  /// owning CByteArray that the caller must dispose, and a failure can leave buffer null.
  /// </summary>
  public Result Write(out CByteArray buffer) {
    IntPtr buffer_out = Marshal.AllocHGlobal(8);
    HandleRef buffer_outHandleRef = new HandleRef(buffer_out, buffer_out);
    Marshal.WriteIntPtr(buffer_out, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_Write(swigCPtr, buffer_outHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmp_buffer = Marshal.ReadIntPtr(buffer_out);
      Marshal.FreeHGlobal(buffer_out);
      if (tmp_buffer == IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(tmp_buffer, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Fills the caller's CProperties object; this wrapper creates nothing and takes no ownership.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcDecoderConfiguration_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads this object's type code from native code, as opposed to the static Type, which is read
  /// once.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Upcast never calls this check, so code that needs to confirm the native type has to call
  /// IsType(Type) before Upcast.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual instead of override, so it hides object.GetHashCode: calls through an object
  /// or interface reference, such as those a Dictionary makes, use the inherited method and not
  /// this native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString and returns a CString; string concatenation and interpolation go
  /// through object.ToString, not this method.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcDecoderConfiguration_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Does not touch swigCMemOwn, so Dispose acts the same whether or not Acquire or Release were
  /// called through this wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegHevcDecoderConfiguration_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegHevcDecoderConfiguration_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native value directly on each call, with nothing stored on the managed side.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegHevcDecoderConfiguration_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once when the class is first initialized and fixed afterward; this is the value to pass
  /// to IsType before calling Upcast.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpegHevcDecoderConfiguration_Type_get();
}

}
