/*
 * Defines audio compressor classes nested in CodeBookProperty. Each wraps a native object through
 * ModulePINVOKE and exposes static PropertyName keys, plus enums of numeric option values. Every
 * static property calls its own native getter, wraps a non-null pointer in a PropertyName, and
 * then throws any exception the native side left in ModulePINVOKE.SWIGPendingException. The
 * two-argument constructors give the base AudioCompressor the pointer returned by the class's
 * upcast call and keep the original pointer in swigCPtr. The parameterless constructors create a
 * native object and pass true as the ownership flag. Each Dispose override here deletes the native
 * object only when owned, zeroes the handle, and then disposes the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public partial class CodeBookProperty : IDisposable {

public partial class FraunhoferMpegHCompressor : AudioCompressor {
  /// <summary>
  /// Numbering starts at 1, so default(BitrateModeType), which is 0, is not a named member. A
  /// zero-initialized field of this type therefore holds an unnamed value until it is assigned.
  /// </summary>
  public enum BitrateModeType {
    BITRATE_MODE_MAXIMUM_TOTAL_BITRATE = 1,
    BITRATE_MODE_BITRATE_PER_SIGNAL = 2,
    BITRATE_MODE_AUTOMATIC_MEDIUM_BITRATE = 3,
    BITRATE_MODE_AUTOMATIC_HIGH_BITRATE = 4
  }

  /// <summary>
  /// The values are not contiguous: 0, 1, 2, then 6, and each CICP member carries the digit in its
  /// name. A loop or range check over 0 to 3 would accept the unnamed value 3 and miss CICP6.
  /// </summary>
  public enum FallBackModeType {
    FALL_BACK_MODE_BEHAVIOR_NO_FALLBACK = 0,
    FALL_BACK_MODE_BEHAVIOR_CICP1 = 1,
    FALL_BACK_MODE_BEHAVIOR_CICP2 = 2,
    FALL_BACK_MODE_BEHAVIOR_CICP6 = 6
  }

  /// <summary>
  /// Like BitrateModeType this starts at 1, so 0 is not a named frame rate.
  /// </summary>
  public enum FrameRateType {
    FRAME_RATE_AUDIO_3072 = 1,
    FRAME_RATE_VIDEO_50fps = 2,
    FRAME_RATE_VIDEO_5994fps = 3
  }

  /// <summary>
  /// Only 3 and 4 are named. A cast such as (MaximumProfileLevelType)5 still compiles and runs, so
  /// Enum.IsDefined is the way to reject values outside the two members.
  /// </summary>
  public enum MaximumProfileLevelType {
    MAX_PROFILE_LEVEL_3 = 3,
    MAX_PROFILE_LEVEL_4 = 4
  }

  /// <summary>
  /// From 1 to 19 each CICP member's value equals the layout number in its name, and numbers such
  /// as 3 or 17 are skipped. The CONFIG members follow at 21 through 25. A value of 19 or less is
  /// therefore a CICP layout, and 20 names nothing.
  /// </summary>
  public enum MetadataPresetType {
    CICP_LOUDSPEAKER_LAYOUT_1 = 1,
    CICP_LOUDSPEAKER_LAYOUT_2 = 2,
    CICP_LOUDSPEAKER_LAYOUT_6 = 6,
    CICP_LOUDSPEAKER_LAYOUT_12 = 12,
    CICP_LOUDSPEAKER_LAYOUT_13 = 13,
    CICP_LOUDSPEAKER_LAYOUT_14 = 14,
    CICP_LOUDSPEAKER_LAYOUT_15 = 15,
    CICP_LOUDSPEAKER_LAYOUT_16 = 16,
    CICP_LOUDSPEAKER_LAYOUT_19 = 19,
    CONFIG_2_0_WITH_1_0AD = 21,
    CONFIG_2_0A_AND_2_0B_SWITCHGROUP = 22,
    CONFIG_2_0_AND_2_0VDS_SWITCHGROUP = 23,
    CONFIG_5_1_AND_2_0_SWITCHGROUP = 24,
    CONFIG_5_1_AND_2_0VDS_SWITCHGROUP = 25
  }

  /// <summary>
  /// Starts at 1, leaving the default value 0 unnamed.
  /// </summary>
  public enum MetadataType {
    METADATA_TYPE_CT = 1,
    METADATA_TYPE_PMD_PRESET = 2,
    METADATA_TYPE_SADM = 3
  }

  /// <summary>
  /// Starts at 1, leaving the default value 0 unnamed.
  /// </summary>
  public enum ProfileType {
    PROFILE_BASELINE = 1,
    PROFILE_LC = 2
  }

  /// <summary>
  /// Each read makes a fresh native call and allocates a new PropertyName, so two reads return
  /// distinct wrapper objects. A zero native pointer yields null rather than a wrapper. The second
  /// argument is false here, where this file's creating constructors pass true.
  /// </summary>
  public static PropertyName BitrateMode {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_BitrateMode_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      // The check runs after the wrapper is built. If the native getter recorded an error, that
      // wrapper is dropped and the retrieved exception is thrown instead of returning.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This key comes from a native accessor separate from BitrateMode's, despite the similar name,
  /// so each read returns a different key.
  /// </summary>
  public static PropertyName Bitrate {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_Bitrate_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same getter pattern as above. The result is a key naming the setting, not a value of it.
  /// </summary>
  public static PropertyName RapInterval {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_RapInterval_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName EnableLowOverheadRap {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_EnableLowOverheadRap_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName EnableCrossfadingInRap {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_EnableCrossfadingInRap_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ResetRapGridOnConfigChange {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_ResetRapGridOnConfigChange_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName EnableRapOnDemand {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_EnableRapOnDemand_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName EnableFileBasedWorkflow {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_EnableFileBasedWorkflow_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Profile {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_Profile_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MaxProfileLevel {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_MaxProfileLevel_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern as the other keys. A null return means the native side handed back no key.
  /// </summary>
  public static PropertyName MainPacketLabel {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_MainPacketLabel_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName WriteSyncPackets {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_WriteSyncPackets_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName WriteBufferInfoPackets {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_WriteBufferInfoPackets_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This key names the setting whose values FallBackModeType lists, as the names pair up. Nothing
  /// in this class converts between the two.
  /// </summary>
  public static PropertyName FallbackModeBehavior {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_FallbackModeBehavior_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName FallbackModeTotalBitrate {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_FallbackModeTotalBitrate_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName FallbackModeLoudnessLevel {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_FallbackModeLoudnessLevel_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The key and the MetadataType enum share a name stem only. The enum's numbers are what a caller
  /// would work with.
  /// </summary>
  public static PropertyName InputMetadataType {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_InputMetadataType_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName InputMetadataPreset {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_InputMetadataPreset_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName InputMetadataPresetLoudnessLevel {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHCompressor_InputMetadataPresetLoudnessLevel_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Chains to the two-argument constructor with true, so this wrapper owns the native object it
  /// just created. The pending-exception check runs only after that chained constructor, and with
  /// it the base constructor, has already taken the new pointer.
  /// </summary>
  public FraunhoferMpegHCompressor() : this(ModulePINVOKE.new_CodeBookProperty_FraunhoferMpegHCompressor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// A wrapper for one native object that also publishes the static keys and rate-control enum used
/// with it.
/// </summary>
public class LameCompressor : AudioCompressor {
  /// <summary>
  /// Holds cPtr exactly as given to the constructor, not the upcast pointer given to the base.
  /// getCPtr hands it out, and Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Runs 0 to 2 with CBR at 0, so a default-initialized RateControlModes value is CBR.
  /// </summary>
  public enum RateControlModes {
    CBR = 0,
    ABR = 1,
    VBR = 2
  }

  public static PropertyName Performance {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LameCompressor_Performance_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The key for rate control, read through this class's own native accessor.
  /// VorbisCompressor.RateControlMode is a separate key.
  /// </summary>
  public static PropertyName RateControlMode {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LameCompressor_RateControlMode_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName BitRate {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LameCompressor_BitRate_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MaximumBitRate {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LameCompressor_MaximumBitRate_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MinimumBitRate {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LameCompressor_MinimumBitRate_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Quality {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LameCompressor_Quality_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName DecodeDelay {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LameCompressor_DecodeDelay_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The base receives whatever CodeBookProperty_LameCompressor_SWIGUpcast returns for cPtr, while
  /// swigCPtr keeps cPtr itself. cMemoryOwn passes to the base unchanged. HandleRef keeps this
  /// wrapper reachable while a native call that takes the handle is running.
  /// </summary>
  public LameCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_LameCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a HandleRef with a zero handle instead of throwing. After Dispose, a
  /// live wrapper also returns a zero handle, because Dispose replaces swigCPtr.
  /// </summary>
  public static HandleRef getCPtr(LameCompressor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// lock(this) serializes concurrent calls. The ownership flag is cleared before the delete call,
  /// so the native object is deleted at most once. The zeroed handle makes later calls skip the
  /// block. base.Dispose runs on every call, including when the handle was already zero. A wrapper
  /// built with cMemoryOwn false only clears its handle and leaves the native object alone.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_LameCompressor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new native object and passes true, so Dispose on this wrapper will delete it.
  /// </summary>
  public LameCompressor() : this(ModulePINVOKE.new_CodeBookProperty_LameCompressor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Same wrapper layout as LameCompressor, with its own enums and keys.
/// </summary>
public class MainConceptAacCompressor : AudioCompressor {
  private HandleRef swigCPtr;

  /// <summary>
  /// Sparse values 2, 5 and 29. A value such as (Profiles)3 names nothing, and the default 0 is not
  /// a member.
  /// </summary>
  public enum Profiles {
    LC = 2,
    HEv1 = 5,
    HEv2 = 29
  }

  /// <summary>
  /// Mpeg2 is 0, so a default-initialized field reads as Mpeg2.
  /// </summary>
  public enum MpegVersions {
    Mpeg2 = 0,
    Mpeg4 = 1
  }

  /// <summary>
  /// Contiguous from 0 to 9, with VBR_NotUsed as 0 and the default. Then come three steps each of
  /// Low, Medium and High in rising order; for example, VBR_Medium2 is 5.
  /// </summary>
  public enum VbrModes {
    VBR_NotUsed = 0,
    VBR_Low1 = 1,
    VBR_Low2 = 2,
    VBR_Low3 = 3,
    VBR_Medium1 = 4,
    VBR_Medium2 = 5,
    VBR_Medium3 = 6,
    VBR_High1 = 7,
    VBR_High2 = 8,
    VBR_High3 = 9
  }

  /// <summary>
  /// Each class calls its own native accessor for BitRate, so this key is separate from
  /// LameCompressor.BitRate even though the names match.
  /// </summary>
  public static PropertyName BitRate {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptAacCompressor_BitRate_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Profile {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptAacCompressor_Profile_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MpegVersion {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptAacCompressor_MpegVersion_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VbrMode {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptAacCompressor_VbrMode_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The base gets the upcast result while swigCPtr keeps cPtr. The ownership flag passes through
  /// unchanged.
  /// </summary>
  public MainConceptAacCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MainConceptAacCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, and also for a wrapper already disposed.
  /// </summary>
  public static HandleRef getCPtr(MainConceptAacCompressor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes only when owned, clearing the flag first so a second call cannot delete again. It then
  /// zeroes the handle and always disposes the base, all under lock(this).
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_MainConceptAacCompressor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Owns the native object it creates. A pending native error is thrown only after construction
  /// has chained through.
  /// </summary>
  public MainConceptAacCompressor() : this(ModulePINVOKE.new_CodeBookProperty_MainConceptAacCompressor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

public class MainConceptLayer2Compressor : AudioCompressor {
  private HandleRef swigCPtr;

  /// <summary>
  /// MPEG2 is 0 and MPEG1 is 1, so the numbering does not follow the digit in the names, and the
  /// default value is MPEG2.
  /// </summary>
  public enum MPEG_VERSION {
    MPEG2 = 0,
    MPEG1 = 1
  }

  /// <summary>
  /// Layer1 is 3 and Layer2 is 2. A value cannot be worked out from the layer digit in a member's
  /// name.
  /// </summary>
  public enum MPEG_LAYER {
    Layer1 = 3,
    Layer2 = 2
  }

  /// <summary>
  /// Returns the key for the version setting, not an MPEG_VERSION value.
  /// </summary>
  public static PropertyName Version {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptLayer2Compressor_Version_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Layer {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptLayer2Compressor_Layer_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName BitRate {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptLayer2Compressor_BitRate_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The base takes the upcast pointer, and swigCPtr keeps cPtr for getCPtr and Dispose.
  /// </summary>
  public MainConceptLayer2Compressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MainConceptLayer2Compressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle rather than an exception.
  /// </summary>
  public static HandleRef getCPtr(MainConceptLayer2Compressor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only when this wrapper owns it. The handle is zeroed regardless of
  /// ownership, and base disposal always runs inside the lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_MainConceptLayer2Compressor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates and owns a fresh native object.
  /// </summary>
  public MainConceptLayer2Compressor() : this(ModulePINVOKE.new_CodeBookProperty_MainConceptLayer2Compressor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// A wrapper with a single static key, so its only setting exposed here is BitRate.
/// </summary>
public class MediaFoundationAudioCompressor : AudioCompressor {
  private HandleRef swigCPtr;

  public static PropertyName BitRate {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationAudioCompressor_BitRate_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps cPtr.
  /// </summary>
  public MediaFoundationAudioCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MediaFoundationAudioCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(MediaFoundationAudioCompressor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before deletion so repeated calls delete once. Base disposal
  /// runs every time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_MediaFoundationAudioCompressor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public MediaFoundationAudioCompressor() : this(ModulePINVOKE.new_CodeBookProperty_MediaFoundationAudioCompressor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Exposes two keys, BitRate and Complexity, each from its own native accessor.
/// </summary>
public class OpusCompressor : AudioCompressor {
  private HandleRef swigCPtr;

  public static PropertyName BitRate {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpusCompressor_BitRate_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Complexity {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpusCompressor_Complexity_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps cPtr.
  /// </summary>
  public OpusCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_OpusCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OpusCompressor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes only when owned, then zeroes the handle so later calls skip the delete. base.Dispose
  /// runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_OpusCompressor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a native object and takes ownership of it.
  /// </summary>
  public OpusCompressor() : this(ModulePINVOKE.new_CodeBookProperty_OpusCompressor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Exposes a rate-control key and four bitrate-related keys. No enum of mode values is declared in
/// this class.
/// </summary>
public class VorbisCompressor : AudioCompressor {
  private HandleRef swigCPtr;

  public static PropertyName RateControlMode {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VorbisCompressor_RateControlMode_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName BitRate {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VorbisCompressor_BitRate_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// MaxBitRate, NominalBitRate and MinBitRate are separate keys from BitRate. Each is fetched from
  /// its own native accessor.
  /// </summary>
  public static PropertyName MaxBitRate {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VorbisCompressor_MaxBitRate_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName NominalBitRate {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VorbisCompressor_NominalBitRate_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MinBitRate {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VorbisCompressor_MinBitRate_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Quality {
    get {
      IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VorbisCompressor_Quality_get();
      PropertyName ret = cPtr == System.IntPtr.Zero ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps cPtr.
  /// </summary>
  public VorbisCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VorbisCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VorbisCompressor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, the handle is zeroed after, and base disposal
  /// follows on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_VorbisCompressor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates and owns a new native object. Any pending native error is thrown after construction.
  /// </summary>
  public VorbisCompressor() : this(ModulePINVOKE.new_CodeBookProperty_VorbisCompressor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

public partial class WmaCompressor : AudioCompressor {
  /// <summary>
  /// Keeps the pointer passed to the constructor, as the other compressor classes do with their
  /// swigCPtr field.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the result of CodeBookProperty_WmaCompressor_SWIGUpcast for cPtr, together
  /// with the unchanged ownership flag. swigCPtr wraps cPtr itself with this object as the
  /// HandleRef wrapper.
  /// </summary>
  public WmaCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_WmaCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

}

}
}
