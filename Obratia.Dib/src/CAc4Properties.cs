/*
 * Exposes a native properties object to managed code through the ModulePINVOKE entry points,
 * holding the native pointer in a HandleRef and passing it to each call. Every property accessor
 * and method follows the same pattern: call the native function with swigCPtr, then check
 * SWIGPendingException and rethrow any exception the native side queued before returning.
 * Ownership is decided at construction: the parameterless constructor creates a native object that
 * this wrapper deletes on Dispose, while Extract and nested pointer getters return wrappers built
 * with an ownership flag of false. The static readonly fields are read from the native library
 * when the type is initialized.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from CDecoderSpecificProperties, so one native object is reached through two pointers:
/// the base holds the upcast pointer and this class holds the derived one in swigCPtr.
/// </summary>
public class CAc4Properties : CDecoderSpecificProperties {
  /// <summary>
  /// Native pointer for the derived type; it is reset to IntPtr.Zero on Dispose, after which every
  /// accessor passes a zero handle to the native side.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the pointer converted by CAc4Properties_SWIGUpcast, while
  /// swigCPtr keeps the unconverted cPtr, so calls made through the base use the base view of the
  /// same object. cMemoryOwn is passed on to the base and decides whether Dispose deletes the
  /// native object.
  /// </summary>
  public CAc4Properties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAc4Properties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a HandleRef with IntPtr.Zero for a null wrapper, so callers can pass null into native
  /// calls without a null check and the native side receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(CAc4Properties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this) so two threads disposing at once cannot both reach delete_CAc4Properties
  /// for the same pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // Skips deletion when the pointer is already zero, which makes a second Dispose call a no-op
      // for the native object while still reaching base.Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so no later path in this method sees
          // it as true, and it is already false when base.Dispose runs below.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAc4Properties(swigCPtr);
        }
        // Zeroing the handle is done whether or not this wrapper owned the memory, so a non-owning
        // wrapper also stops pointing at the native object once disposed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called last and inside the lock, so the derived native object is deleted before the base
      // releases its own state.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Each scalar property reads or writes the native field directly; the value is not cached on the
  /// managed side, so a read reflects any change made natively since the last call.
  /// </summary>
  public byte bitstream_version {
    set {
      // The pending-exception check comes after the native call because the native side cannot
      // throw across the boundary; it records the exception and this line rethrows it in managed
      // code.
      ModulePINVOKE.CAc4Properties_bitstream_version_set(swigCPtr, value); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = ModulePINVOKE.CAc4Properties_bitstream_version_get(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte fs_index {
    set {
      ModulePINVOKE.CAc4Properties_fs_index_set(swigCPtr, value); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = ModulePINVOKE.CAc4Properties_fs_index_get(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte frame_rate_index {
    set {
      ModulePINVOKE.CAc4Properties_frame_rate_index_set(swigCPtr, value); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = ModulePINVOKE.CAc4Properties_frame_rate_index_get(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Stored as a short on this side; the value is passed through to the native field without any
  /// range check here.
  /// </summary>
  public short n_presentations {
    set {
      ModulePINVOKE.CAc4Properties_n_presentations_set(swigCPtr, value); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = ModulePINVOKE.CAc4Properties_n_presentations_get(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Setting passes only the pointer of the given wrapper, and a null value becomes IntPtr.Zero
  /// through getCPtr.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfo presentation_info {
    set {
      ModulePINVOKE.CAc4Properties_presentation_info_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfo.getCPtr(value)); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAc4Properties_presentation_info_get(swigCPtr);
      // A zero native pointer yields null instead of a wrapper. A non-zero one is wrapped with
      // false as the ownership flag, so the returned object points into memory that this
      // CAc4Properties still holds.
      SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfo ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfo(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ushort total_n_substream_groups {
    set {
      ModulePINVOKE.CAc4Properties_total_n_substream_groups_set(swigCPtr, value); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = ModulePINVOKE.CAc4Properties_total_n_substream_groups_get(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Flag paired with short_program_id; the pair is read back through HasProgramId and GetProgramId
  /// as well.
  /// </summary>
  public bool b_program_id {
    set {
      ModulePINVOKE.CAc4Properties_b_program_id_set(swigCPtr, value); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = ModulePINVOKE.CAc4Properties_b_program_id_get(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ushort short_program_id {
    set {
      ModulePINVOKE.CAc4Properties_short_program_id_set(swigCPtr, value); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = ModulePINVOKE.CAc4Properties_short_program_id_get(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool b_program_uuid_present {
    set {
      ModulePINVOKE.CAc4Properties_b_program_uuid_present_set(swigCPtr, value); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = ModulePINVOKE.CAc4Properties_b_program_uuid_present_get(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The uuid bytes are exposed as a raw pointer wrapper rather than an array; GetProgramUuid
  /// returns the same data converted into a Guid.
  /// </summary>
  public SWIGTYPE_p_unsigned_char program_uuid {
    set {
      ModulePINVOKE.CAc4Properties_program_uuid_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value)); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAc4Properties_program_uuid_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfoV1 presentation_v1_info {
    set {
      ModulePINVOKE.CAc4Properties_presentation_v1_info_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfoV1.getCPtr(value)); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAc4Properties_presentation_v1_info_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfoV1 ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfoV1(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_Obratia__Dib__Ac4SubstreamGroupInfo substream_group_info {
    set {
      ModulePINVOKE.CAc4Properties_substream_group_info_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__Ac4SubstreamGroupInfo.getCPtr(value)); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAc4Properties_substream_group_info_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__Ac4SubstreamGroupInfo ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__Ac4SubstreamGroupInfo(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_Obratia__Dib__SubstreamIndexTable substream_index_table {
    set {
      ModulePINVOKE.CAc4Properties_substream_index_table_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__SubstreamIndexTable.getCPtr(value)); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAc4Properties_substream_index_table_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__SubstreamIndexTable ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__SubstreamIndexTable(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Builds properties from a CByteArray. If the native call returns a zero pointer the result is
  /// null, so callers must check for null before use.
  /// </summary>
  public static CAc4Properties Extract(CByteArray buffer) {
    IntPtr cPtr = ModulePINVOKE.CAc4Properties_Extract__SWIG_0(CByteArray.getCPtr(buffer));
    // The wrapper is built with cMemoryOwn false, so disposing the returned object never calls
    // delete_CAc4Properties. The pending-exception check runs after the wrapper is made, so a
    // queued native exception is still thrown even when a non-null pointer came back.
    CAc4Properties ret = (cPtr == IntPtr.Zero) ? null : new CAc4Properties(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload that extracts from a sample object instead of a byte buffer; it follows the same
  /// null-on-zero and non-owning rules as the buffer overload.
  /// </summary>
  public static CAc4Properties Extract(SWIGTYPE_p_Obratia__Dib__CMpeg2Ac4Sample sample) {
    IntPtr cPtr = ModulePINVOKE.CAc4Properties_Extract__SWIG_1(SWIGTYPE_p_Obratia__Dib__CMpeg2Ac4Sample.getCPtr(sample));
    CAc4Properties ret = (cPtr == IntPtr.Zero) ? null : new CAc4Properties(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object and passes true for cMemoryOwn, so this wrapper is responsible for
  /// deleting it on Dispose.
  /// </summary>
  public CAc4Properties() : this(ModulePINVOKE.new_CAc4Properties(), true) {
    // The check runs only after the chained constructor has finished, so a native construction
    // failure surfaces as an exception thrown from this constructor body.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetBitstreamVersion() {
    byte ret = ModulePINVOKE.CAc4Properties_GetBitstreamVersion(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSamplingFrequencyIndex() {
    byte ret = ModulePINVOKE.CAc4Properties_GetSamplingFrequencyIndex(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetFrameRateIndex() {
    byte ret = ModulePINVOKE.CAc4Properties_GetFrameRateIndex(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasProgramId() {
    bool ret = ModulePINVOKE.CAc4Properties_HasProgramId(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetProgramId() {
    ushort ret = ModulePINVOKE.CAc4Properties_GetProgramId(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasProgramUuid() {
    bool ret = ModulePINVOKE.CAc4Properties_HasProgramUuid(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result is wrapped in a Guid with true as the second argument, unlike the pointer
  /// getters, which pass false.
  /// </summary>
  public Guid GetProgramUuid() {
    Guid ret = new Guid(ModulePINVOKE.CAc4Properties_GetProgramUuid(swigCPtr), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSampleRate() {
    int ret = ModulePINVOKE.CAc4Properties_GetSampleRate(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three out parameters are filled by the same native call that produces the return value, so
  /// the caller gets all four results from a single call.
  /// </summary>
  public int GetChannelMode(out bool b_4_back_channels_present, out bool b_centre_present, out byte top_channels_present) {
    int ret = ModulePINVOKE.CAc4Properties_GetChannelMode(swigCPtr, out b_4_back_channels_present, out b_centre_present, out top_channels_present); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed to the native side unchanged; no bounds check against GetPresentationCount
  /// is done here.
  /// </summary>
  public int GetPresentationChannelMask(int index) {
    int ret = ModulePINVOKE.CAc4Properties_GetPresentationChannelMask(swigCPtr, index); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a Rational32 wrapping the native result with true as the second argument, like
  /// GetProgramUuid.
  /// </summary>
  public Rational32 GetFrameRate() {
    Rational32 ret = new Rational32(ModulePINVOKE.CAc4Properties_GetFrameRate(swigCPtr), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBitRate() {
    int ret = ModulePINVOKE.CAc4Properties_GetBitRate(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPresentationCount() {
    int ret = ModulePINVOKE.CAc4Properties_GetPresentationCount(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSubstreamGroupCount() {
    int ret = ModulePINVOKE.CAc4Properties_GetSubstreamGroupCount(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is forwarded as given, with the same lack of managed bounds checking as
  /// GetPresentationChannelMask.
  /// </summary>
  public byte GetPresentationVersion(int index) {
    byte ret = ModulePINVOKE.CAc4Properties_GetPresentationVersion(swigCPtr, index); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the presentation_info property getter, the result is never null: the native pointer is
  /// wrapped even when it is zero, with false as the ownership flag.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfo GetPresentationInfo(int index) {
    SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfo ret = new SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfo(ModulePINVOKE.CAc4Properties_GetPresentationInfo(swigCPtr, index), false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetPresentationInfo: the wrapper is always created for the returned pointer,
  /// and the caller gets a non-owning view.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfoV1 GetPresentationV1Info(int index) {
    SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfoV1 ret = new SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfoV1(ModulePINVOKE.CAc4Properties_GetPresentationV1Info(swigCPtr, index), false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetPresentationInfo: the wrapper is always created for the returned pointer,
  /// and the caller gets a non-owning view.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__Ac4SubstreamGroupInfo GetSubstreamGroupInfo(int index) {
    SWIGTYPE_p_Obratia__Dib__Ac4SubstreamGroupInfo ret = new SWIGTYPE_p_Obratia__Dib__Ac4SubstreamGroupInfo(ModulePINVOKE.CAc4Properties_GetSubstreamGroupInfo(swigCPtr, index), false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base method. It passes the CProperties object's native pointer so the native
  /// side fills it, and the managed side returns nothing itself.
  /// </summary>
  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CAc4Properties_GetProperties(swigCPtr, CProperties.getCPtr(properties)); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from the native library at type initialization, so the value is not a compile-time
  /// constant and cannot be used as a case label or attribute argument. The first use of the class
  /// also requires the native library to load.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CAc4Properties_Type_get();
  /// <summary>
  /// The ChannelMode values are fetched natively one by one, like Type. Code that compares
  /// GetChannelMode results against them must use equality tests rather than switch case labels.
  /// </summary>
  public readonly static int ChannelMode_Unknown = ModulePINVOKE.CAc4Properties_ChannelMode_Unknown_get();
  public readonly static int ChannelMode_1_0 = ModulePINVOKE.CAc4Properties_ChannelMode_1_0_get();
  public readonly static int ChannelMode_2_0 = ModulePINVOKE.CAc4Properties_ChannelMode_2_0_get();
  public readonly static int ChannelMode_3_0 = ModulePINVOKE.CAc4Properties_ChannelMode_3_0_get();
  public readonly static int ChannelMode_5_0 = ModulePINVOKE.CAc4Properties_ChannelMode_5_0_get();
  public readonly static int ChannelMode_5_1 = ModulePINVOKE.CAc4Properties_ChannelMode_5_1_get();
  public readonly static int ChannelMode_7_0a = ModulePINVOKE.CAc4Properties_ChannelMode_7_0a_get();
  public readonly static int ChannelMode_7_1a = ModulePINVOKE.CAc4Properties_ChannelMode_7_1a_get();
  public readonly static int ChannelMode_7_0b = ModulePINVOKE.CAc4Properties_ChannelMode_7_0b_get();
  public readonly static int ChannelMode_7_1b = ModulePINVOKE.CAc4Properties_ChannelMode_7_1b_get();
  public readonly static int ChannelMode_7_0c = ModulePINVOKE.CAc4Properties_ChannelMode_7_0c_get();
  public readonly static int ChannelMode_7_1c = ModulePINVOKE.CAc4Properties_ChannelMode_7_1c_get();
  public readonly static int ChannelMode_7_0_4 = ModulePINVOKE.CAc4Properties_ChannelMode_7_0_4_get();
  public readonly static int ChannelMode_7_1_4 = ModulePINVOKE.CAc4Properties_ChannelMode_7_1_4_get();
  public readonly static int ChannelMode_9_0_4 = ModulePINVOKE.CAc4Properties_ChannelMode_9_0_4_get();
  public readonly static int ChannelMode_9_1_4 = ModulePINVOKE.CAc4Properties_ChannelMode_9_1_4_get();
  public readonly static int ChannelMode_22_2 = ModulePINVOKE.CAc4Properties_ChannelMode_22_2_get();
  /// <summary>
  /// The ChannelMask values are also runtime readonly fields rather than constants, so combining or
  /// testing them with bitwise operators works on int values known only once the type has been
  /// initialized.
  /// </summary>
  public readonly static int ChannelMask_LR = ModulePINVOKE.CAc4Properties_ChannelMask_LR_get();
  public readonly static int ChannelMask_C = ModulePINVOKE.CAc4Properties_ChannelMask_C_get();
  public readonly static int ChannelMask_LsRs = ModulePINVOKE.CAc4Properties_ChannelMask_LsRs_get();
  public readonly static int ChannelMask_LbRb = ModulePINVOKE.CAc4Properties_ChannelMask_LbRb_get();
  public readonly static int ChannelMask_TflTfr = ModulePINVOKE.CAc4Properties_ChannelMask_TflTfr_get();
  public readonly static int ChannelMask_TblTbr = ModulePINVOKE.CAc4Properties_ChannelMask_TblTbr_get();
  public readonly static int ChannelMask_LFE = ModulePINVOKE.CAc4Properties_ChannelMask_LFE_get();
  public readonly static int ChannelMask_TlTr = ModulePINVOKE.CAc4Properties_ChannelMask_TlTr_get();
  public readonly static int ChannelMask_TslTsr = ModulePINVOKE.CAc4Properties_ChannelMask_TslTsr_get();
  public readonly static int ChannelMask_Tfc = ModulePINVOKE.CAc4Properties_ChannelMask_Tfc_get();
  public readonly static int ChannelMask_Tbc = ModulePINVOKE.CAc4Properties_ChannelMask_Tbc_get();
  public readonly static int ChannelMask_Tc = ModulePINVOKE.CAc4Properties_ChannelMask_Tc_get();
  public readonly static int ChannelMask_LFE2 = ModulePINVOKE.CAc4Properties_ChannelMask_LFE2_get();
  public readonly static int ChannelMask_BflBfr = ModulePINVOKE.CAc4Properties_ChannelMask_BflBfr_get();
  public readonly static int ChannelMask_Bfc = ModulePINVOKE.CAc4Properties_ChannelMask_Bfc_get();
  public readonly static int ChannelMask_Cb = ModulePINVOKE.CAc4Properties_ChannelMask_Cb_get();
  public readonly static int ChannelMask_LscrRscr = ModulePINVOKE.CAc4Properties_ChannelMask_LscrRscr_get();
  public readonly static int ChannelMask_LwRw = ModulePINVOKE.CAc4Properties_ChannelMask_LwRw_get();
  public readonly static int ChannelMask_VhlVhr = ModulePINVOKE.CAc4Properties_ChannelMask_VhlVhr_get();
}

}
