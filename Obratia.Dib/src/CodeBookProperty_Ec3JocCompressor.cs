/*
 * Wraps a native EC-3 JOC audio compressor and publishes the setting keys it accepts as static
 * PropertyName getters, together with enums of named codes for those settings. The wrapper keeps
 * its own handle to the native object while the base class gets an upcast pointer to the same
 * object. The base constructor runs first, then this class stores its handle. Dispose releases the
 * native object once, under a lock, before the base class cleans up. Each static getter fetches a
 * native key, wraps it without ownership, and rethrows any pending native exception.
 */
namespace Obratia.Dib {

public partial class CodeBookProperty : global::System.IDisposable {
public partial class Ec3JocCompressor : global::Obratia.Dib.CodeBookProperty.AudioCompressor {
  /// <summary>
  /// Holds the pointer as this derived type, separate from the upcast pointer kept by the base
  /// class. Native calls specific to this class need this one.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The native upcast turns the pointer into the base type's form before the base constructor
  /// stores it. The ownership flag goes to the base class, which Dispose later reads.
  /// </summary>
  public Ec3JocCompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    // Passing this to HandleRef keeps the wrapper from being collected while a native call that
    // uses the handle is still running.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so native calls receive a null pointer instead of
  /// the method throwing.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.Ec3JocCompressor obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only when this wrapper owns it and the handle is still live. The
  /// handle is then zeroed, and the base class is always called inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          // Cleared before the delete so a repeated or re-entrant Dispose cannot free the object
          // twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_Ec3JocCompressor(swigCPtr);
        }
        // Zeroing the handle also makes getCPtr return a null pointer for this instance from now
        // on.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Each read makes a new native call and allocates a new non-owning wrapper, or returns null if
  /// the native side returns a zero pointer. A pending native exception is thrown in place of the
  /// result.
  /// </summary>
  public static global::Obratia.Dib.PropertyName BitRate {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_BitRate_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName CopyrightProtected {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_CopyrightProtected_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName OriginalBitstream {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_OriginalBitstream_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The line-mode and RF-mode profile keys are independent native entries fetched by separate
  /// calls.
  /// </summary>
  public static global::Obratia.Dib.PropertyName DynamicRangeLineModeProfile {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_DynamicRangeLineModeProfile_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName DynamicRangeRFModeProfile {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_DynamicRangeRFModeProfile_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName DownMixMode {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_DownMixMode_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The four Lo/Ro and Lt/Rt mix-level getters all follow the same fetch, wrap and check sequence.
  /// </summary>
  public static global::Obratia.Dib.PropertyName LoRoCenterMixLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_LoRoCenterMixLevel_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName LtRtCenterMixLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_LtRtCenterMixLevel_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName LoRoSurroundMixLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_LoRoSurroundMixLevel_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName LtRtSurroundMixLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_LtRtSurroundMixLevel_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName ChannelConfiguration {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_ChannelConfiguration_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The loudness keys from here down each map to their own native getter. None of them reads or
  /// computes a measurement in managed code.
  /// </summary>
  public static global::Obratia.Dib.PropertyName IntegratedSpeechGatedLoudness {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_IntegratedSpeechGatedLoudness_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName IntegratedLevelGatedLoudness {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_IntegratedLevelGatedLoudness_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Still returns a working key. The attribute only flags callers who use it.
  /// </summary>
  [global::System.Obsolete("Deprecated 7/24/2020. This property is not necessary and will be removed.")]
  public static global::Obratia.Dib.PropertyName IntegratedLoudnessGating {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_IntegratedLoudnessGating_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName IntegratedSpeechPercentage {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_IntegratedSpeechPercentage_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName IntegratedLoudness {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_IntegratedLoudness_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName IntegratedLoudnessRange {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_IntegratedLoudnessRange_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName SamplePeak {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_SamplePeak_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName TruePeak {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_TruePeak_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The two trim keys close the list of static getters and behave like every other key here.
  /// </summary>
  public static global::Obratia.Dib.PropertyName SurroundTrim {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_SurroundTrim_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName HeightTrim {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocCompressor_HeightTrim_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Values run 0 to 5 with None at 0, so a zero-initialised field of this type means no
  /// compression type.
  /// </summary>
  public enum CompressionType {
    None = 0,
    FilmStandard = 1,
    FilmLight = 2,
    MusicStandard = 3,
    MusicLight = 4,
    Speech = 5
  }

  /// <summary>
  /// Each value is the bit rate in bits per second: 384 kbps is 384 × 1000 = 384000. Casting a
  /// member to int gives that rate directly. Rates not listed here have no name.
  /// </summary>
  public enum BitRateType {
    BitRate_384_Kbps = 384000,
    BitRate_448_Kbps = 448000,
    BitRate_576_Kbps = 576000,
    BitRate_640_Kbps = 640000,
    BitRate_768_Kbps = 768000,
    BitRate_1024_Kbps = 1024000
  }

  /// <summary>
  /// No values are given, so they are 0, 1 and 2 in declaration order. Reordering or inserting
  /// members changes the numbers passed on.
  /// </summary>
  public enum ChannelConfigurationType {
    CBI_9_1_6,
    CBI_7_1_4,
    CBI_5_1_4
  }

  /// <summary>
  /// Only the first member is set explicitly, so the rest count up from it. Plus_1_5_dB is 1,
  /// Zero_dB is 2, and so on down to Minus_Infinity_dB at 7. A higher code therefore names a lower
  /// level, and inserting a member would shift every later code.
  /// </summary>
  public enum MixLevelType {
    Plus_3_dB = 0,
    Plus_1_5_dB,
    Zero_dB,
    Minus_1_5_dB,
    Minus_3_dB,
    Minus_4_5_dB,
    Minus_6_dB,
    Minus_Infinity_dB
  }

  /// <summary>
  /// Explicit values 0 to 3. NotIndicated is 0, so a default-valued field reads as not indicated.
  /// </summary>
  public enum DownMixModeType {
    NotIndicated = 0,
    ProLogic = 1,
    Stereo = 2,
    ProLogicII = 3
  }

  /// <summary>
  /// TRIM_LEVEL_AUTO is 0 and each following code names a trim 3 dB lower than the one before,
  /// ending with the minus 12 dB code at 5.
  /// </summary>
  public enum TrimLevelType {
    TRIM_LEVEL_AUTO = 0,
    TRIM_LEVEL_0DB = 1,
    TRIM_LEVEL_MINUS3DB = 2,
    TRIM_LEVEL_MINUS6DB = 3,
    TRIM_LEVEL_MINUS9DB = 4,
    TRIM_LEVEL_MINUS12DB = 5
  }

  /// <summary>
  /// Implicit values: ungated is 0, speech-gated is 1 and level-gated is 2.
  /// </summary>
  public enum GatingType {
    DPLM_UNGATED,
    DPLM_SPEECH_GATED,
    DPLM_LEVEL_GATED
  }

  /// <summary>
  /// Creates a native compressor owned by this wrapper (true), so Dispose will delete it. The
  /// pending-exception check then turns a native construction failure into a managed exception.
  /// </summary>
  public Ec3JocCompressor() : this(ModulePINVOKE.new_CodeBookProperty_Ec3JocCompressor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
}
