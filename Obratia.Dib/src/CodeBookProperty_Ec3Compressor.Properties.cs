/*
 * Wraps a native EC-3 audio compressor object so managed code can create and free it, and exposes
 * the setting keys it accepts as static PropertyName values. The parameterless constructor creates
 * a native compressor that this wrapper owns. Dispose frees that object once, under a lock, and
 * then lets the base class run its own cleanup. Each static getter asks the native module for a
 * key, wraps it without taking ownership, and rethrows any exception the native call left pending.
 * Two enums give named integer codes for channel layouts and audio coding modes.
 */
namespace Obratia.Dib {

public partial class CodeBookProperty : global::System.IDisposable {
public partial class Ec3Compressor : global::Obratia.Dib.CodeBookProperty.AudioCompressor {

  /// <summary>
  /// Frees the native compressor only if this wrapper owns it, then clears the handle so later
  /// calls do nothing here. It is safe to call more than once: the second call finds a zero handle
  /// and goes straight to the base class.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // Locking on the instance stops two threads (for example an explicit Dispose and a finalizer)
    // from both seeing a live handle and deleting the same native object twice.
    lock(this) {
      // A zero handle means the object is already released, or never had a native side. Skipping
      // the delete then avoids passing a null pointer to the native destructor.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is cleared before the native delete, so a re-entrant or repeated
          // Dispose cannot reach the delete a second time even if the first call throws.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_Ec3Compressor(swigCPtr);
        }
        // The handle is reset even for non-owning wrappers, so this instance never hands a stale
        // pointer to native code after disposal.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs inside the lock and whatever the ownership, so the base class always gets its own
      // chance to release the upcast pointer it holds.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Still reads its key from the native side like the other getters. The attribute only flags
  /// callers and does not change behaviour.
  /// </summary>
  [global::System.Obsolete("Deprecated on 8/26/16. The profile is determined by the output format. The FourCC 'ec-3' indicates DDP, while 'ac-3' indicates DD.")]
  public static global::Obratia.Dib.PropertyName Profile {
    // Every read makes a fresh native call and, unless the pointer is zero, a new wrapper. Two
    // reads therefore give different objects, and callers must compare keys by value, not by
    // reference.
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_Profile_get();
      // A zero pointer becomes null rather than a wrapper around nothing. The false flag leaves
      // the native key owned by the module, so disposing the returned wrapper does not delete it.
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      // The check comes after wrapping, so if the native getter reported an error the wrapper is
      // dropped and the stored exception is thrown instead of returning a possibly invalid key.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Kept for existing callers and works the same way as the newer keys that follow.
  /// </summary>
  [global::System.Obsolete("Deprecated on 8/26/16. Please use the AudioCodingMode and EnableLfe properties instead of ChannelConfiguration.")]
  public static global::Obratia.Dib.PropertyName ChannelConfiguration {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_ChannelConfiguration_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Static, so the key does not depend on any compressor instance. It names a setting rather than
  /// holding its value, and the same null handling and pending-exception check as above apply.
  /// </summary>
  public static global::Obratia.Dib.PropertyName AudioCodingMode {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_AudioCodingMode_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName EnableLowFrequencyEffects {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_EnableLowFrequencyEffects_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern: fetch the native key pointer, wrap it without ownership, and surface any pending
  /// native exception before returning.
  /// </summary>
  public static global::Obratia.Dib.PropertyName BitRate {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_BitRate_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName EvolutionEnable {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_EvolutionEnable_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName EncoderInformation {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_EncoderInformation_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName BitstreamMode {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_BitstreamMode_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The two mix-level keys here and the Lt/Rt and Lo/Ro keys further down are distinct native
  /// entries, each fetched by its own native call.
  /// </summary>
  public static global::Obratia.Dib.PropertyName CenterMixLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_CenterMixLevel_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName SurroundMixLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_SurroundMixLevel_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName DialogNormalization {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_DialogNormalization_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName DolbySurroundMode {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_DolbySurroundMode_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName NinetyDegreePhaseShift {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_NinetyDegreePhaseShift_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName ThreeDecibelAttenuation {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_ThreeDecibelAttenuation_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName EnableLfeLowPassFilter {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_EnableLfeLowPassFilter_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The line-mode and RF-mode keys are separate getters, so setting one has no effect on the other
  /// through this wrapper.
  /// </summary>
  public static global::Obratia.Dib.PropertyName DrcLineModeProfile {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_DrcLineModeProfile_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName DrcRfModeProfile {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_DrcRfModeProfile_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName CopyrightProtected {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_CopyrightProtected_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName OriginalBitstream {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_OriginalBitstream_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName AnalogToDigitalConverterType {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_AnalogToDigitalConverterType_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Returns null only when the native side hands back a zero pointer. Callers that pass the key on
  /// should handle that case.
  /// </summary>
  public static global::Obratia.Dib.PropertyName SurroundExMode {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_SurroundExMode_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName StereoDownmixPreference {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_StereoDownmixPreference_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName LtRtCenterMixLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_LtRtCenterMixLevel_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName LtRtSurroundMixLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_LtRtSurroundMixLevel_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName LoRoCenterMixLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_LoRoCenterMixLevel_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName LoRoSurroundMixLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_LoRoSurroundMixLevel_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same fetch, wrap and exception check as every key in this class.
  /// </summary>
  public static global::Obratia.Dib.PropertyName RoomType {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_RoomType_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName MixingLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_MixingLevel_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static global::Obratia.Dib.PropertyName DecodeDelay {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_DecodeDelay_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This is the last key getter. Like the others it allocates a new non-owning wrapper on each
  /// read.
  /// </summary>
  public static global::Obratia.Dib.PropertyName ByteOrder {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Compressor_ByteOrder_get();
      global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The values are not contiguous: 1, 3 and 5 have no name, and the list jumps from 15 to 42.
  /// Casting an arbitrary int gives an unnamed value, and Enum.IsDefined returns false for it. Any
  /// code that maps these must use the listed numbers exactly.
  /// </summary>
  public enum ChannelConfigs {
    CC_11_0 = 0,
    CC_10_0 = 2,
    CC_20_0 = 4,
    CC_30_0 = 6,
    CC_30_1 = 7,
    CC_21_0 = 8,
    CC_21_1 = 9,
    CC_31_0 = 10,
    CC_31_1 = 11,
    CC_22_0 = 12,
    CC_22_1 = 13,
    CC_32_0 = 14,
    CC_32_1 = 15,
    CC_34_0 = 42,
    CC_34_1 = 43
  }

  /// <summary>
  /// ACMOD_11 through ACMOD_32 run 0 to 7 without gaps, but CHCFG_21 sits alone at 21. A range
  /// check of 0 to 7 would therefore reject it.
  /// </summary>
  public enum AudioCodingModes {
    ACMOD_11 = 0,
    ACMOD_10 = 1,
    ACMOD_20 = 2,
    ACMOD_30 = 3,
    ACMOD_21 = 4,
    ACMOD_31 = 5,
    ACMOD_22 = 6,
    ACMOD_32 = 7,
    CHCFG_21 = 21
  }

  /// <summary>
  /// Creates the native compressor and passes true so this wrapper owns it and Dispose will delete
  /// it.
  /// </summary>
  public Ec3Compressor() : this(ModulePINVOKE.new_CodeBookProperty_Ec3Compressor(), true) {
    // The check runs after the instance is built, so a failure in native construction is thrown as
    // a managed exception from the constructor.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
}
