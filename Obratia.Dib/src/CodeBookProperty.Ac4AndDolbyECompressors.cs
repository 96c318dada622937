/*
 * Exposes native property-name keys for several audio compressor settings as static properties,
 * along with enums for values some settings take, and wraps native compressor objects in
 * disposable .NET objects. Each key getter calls its native accessor, wraps a non-zero pointer in
 * a PropertyName it does not own, and rethrows any exception the native side left pending before
 * returning. AppleLosslessCompressor, CoreAudioCompressor and DolbyECompressor each keep their
 * native pointer in a HandleRef and pass an upcast pointer to AudioCompressor. Their Dispose frees
 * the native object only when the wrapper owns it, then hands off to the base Dispose. The
 * parameterless constructors create a fresh native object and take ownership of it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  public partial class Ac4Compressor : AudioCompressor {
    /// <summary>
    /// Each static getter here takes the same three steps: fetch the native pointer, wrap it if
    /// non-zero, then check for a pending native exception. A new PropertyName wrapper is built on
    /// every read, so two reads give two distinct objects and reference equality between them is
    /// false.
    /// </summary>
    public static PropertyName SurroundAttenuation {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_SurroundAttenuation_get();
        // A zero pointer yields null rather than a wrapper around an empty handle, so callers must
        // null-check. The false flag marks the wrapper as not owning the native name, matching how
        // the Dispose methods in this file delete only when their ownership flag is set.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The check runs after wrapping, so when an exception is pending the freshly built wrapper
        // is dropped and the recorded exception is thrown instead of a possibly invalid key being
        // returned.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// MixInfo2ch and MixInfo5ch, the next getter, are separate keys for the two- and five-channel
    /// cases; apart from the native accessor called, their bodies match the getter above.
    /// </summary>
    public static PropertyName MixInfo2ch {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_MixInfo2ch_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MixInfo5ch {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_MixInfo5ch_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PreprocMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_PreprocMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LoudnessPractice {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_LoudnessPractice_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A null result here with no exception thrown means the native accessor returned a zero
    /// pointer; errors reach the caller only through the pending-exception check, never through the
    /// return value.
    /// </summary>
    public static PropertyName DialogNormalization {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_DialogNormalization_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The getter does not touch any instance state, so it can be read without constructing an
    /// Ac4Compressor.
    /// </summary>
    public static PropertyName EnableDialogIntelligence {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_EnableDialogIntelligence_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LoudnessControlAmount {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_LoudnessControlAmount_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PeakLimit {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_PeakLimit_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PreferredDownmixMethod {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_PreferredDownmixMethod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// None of the downmix getters validates or relates keys to one another; pairing a key with a
    /// value of the matching enum is left to the caller.
    /// </summary>
    public static PropertyName DownmixSetSelection {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_DownmixSetSelection_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Center and surround gains are exposed as four separate keys, two for each of the LoRo and
    /// LtRt names, and nothing here combines them.
    /// </summary>
    public static PropertyName LoRoDownmixCenterMixGain {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_LoRoDownmixCenterMixGain_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LoRoDownmixSurroundMixGain {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_LoRoDownmixSurroundMixGain_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LtRtDownmixCenterMixGain {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_LtRtDownmixCenterMixGain_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LtRtDownmixSurroundMixGain {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_LtRtDownmixSurroundMixGain_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName HeightChannelDownmix {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_HeightChannelDownmix_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last key of Ac4Compressor; like the rest, each read builds a new wrapper or returns null.
    /// </summary>
    public static PropertyName HeightDownmixGain {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_HeightDownmixGain_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The numbering is explicit and skips from 5 to 14, so code that loops over or range-checks
    /// these values must not assume they are dense. No member is 0, so a field of this type left at
    /// its default holds an unnamed value, and Enum.IsDefined returns false for it.
    /// </summary>
    public enum FrameRateType {
      FRAME_RATE_23_98 = 1,
      FRAME_RATE_24 = 2,
      FRAME_RATE_25 = 3,
      FRAME_RATE_29_97 = 4,
      FRAME_RATE_30 = 5,
      FRAME_RATE_NATIVE = 14
    }

    /// <summary>
    /// Also starts at 1, so default(EncodingModeType) is again an unnamed 0 rather than EMISSION.
    /// </summary>
    public enum EncodingModeType {
      EMISSION = 1,
      PRIMARY_DISTRIBUTION = 2
    }

    /// <summary>
    /// In this and the next two tri-state enums 0 means not indicated, so a zero-initialised field
    /// reads as not indicated rather than as applied or not applied.
    /// </summary>
    public enum LfeFilterType {
      LFE_FILTER_NOT_INDICATED = 0,
      LFE_FILTER_APPLIED = 1,
      LFE_FILTER_NOT_APPLIED = 2
    }

    public enum SurroundAttenuationType {
      SURROUND_ATTENUATION_NOT_INDICATED = 0,
      SURROUND_ATTENUATION_APPLIED = 1,
      SURROUND_ATTENUATION_NOT_APPLIED = 2
    }

    public enum Phase90FilterType {
      PHASE_90_FILTER_NOT_INDICATED = 0,
      PHASE_90_FILTER_APPLIED = 1,
      PHASE_90_FILTER_NOT_APPLIED = 2
    }

    /// <summary>
    /// Numeric order does not follow level: 1 is plus 10 dB and 2 is 0 dB, so compare members by
    /// name, not by size.
    /// </summary>
    public enum LfeMonitorLevelType {
      LFE_MONITOR_LEVEL_NOT_INDICATED = 0,
      LFE_MONITOR_LEVEL_PLUS_10_DB = 1,
      LFE_MONITOR_LEVEL_0_DB = 2
    }

    /// <summary>
    /// Unlike the frame-rate and encoding-mode enums this one starts at 0, so a default value is
    /// LOUDNESS_PRACTICE_EBU_R128 rather than an unnamed value; MANUAL is last at 5.
    /// </summary>
    public enum LoudnessPracticeType {
      LOUDNESS_PRACTICE_EBU_R128 = 0,
      LOUDNESS_PRACTICE_ATSC_A85_FIXED_MD = 1,
      LOUDNESS_PRACTICE_ATSC_A85_AGILE_MD = 2,
      LOUDNESS_PRACTICE_ARIB_TR_B32 = 3,
      LOUDNESS_PRACTICE_FREETV_OP_59 = 4,
      LOUDNESS_PRACTICE_MANUAL = 5
    }

    /// <summary>
    /// The default 0 selects manual mode, not auto.
    /// </summary>
    public enum PreprocModeType {
      PREPROC_MODE_MANUAL = 0,
      PREPROC_MODE_AUTO = 1
    }

    /// <summary>
    /// AUTO is 0 and UNKNOWN is 1 in both mix-info enums; the five-channel one below puts down
    /// entries (2 to 5) and up entries (6 to 9) in one range.
    /// </summary>
    public enum MixInfo2chType {
      MIX_2CH_AUTO = 0,
      MIX_2CH_UNKNOWN = 1,
      MIX_2CH_DOWN_LORO = 2,
      MIX_2CH_DOWN_PL = 3,
      MIX_2CH_DOWN_PLII = 4
    }

    public enum MixInfo5chType {
      MIX_5CH_AUTO = 0,
      MIX_5CH_UNKNOWN = 1,
      MIX_5CH_DOWN_PLIIX = 2,
      MIX_5CH_DOWN_PLIIX_MOVIE = 3,
      MIX_5CH_DOWN_PLIIX_MUSIC = 4,
      MIX_5CH_DOWN_PLIIZ = 5,
      MIX_5CH_UP_PL = 6,
      MIX_5CH_UP_PLII_MOVIE = 7,
      MIX_5CH_UP_PLII_MUSIC = 8,
      MIX_5CH_UP_PROFESSIONAL = 9
    }

    /// <summary>
    /// Values 1 to 7 step down 1.5 dB from +3.0, so value n encodes 3.0 - 1.5 × (n - 1) dB; for
    /// example 4 gives 3.0 - 4.5 = -1.5, MIXGAIN_M_1_5_DB, and 3 gives 0.0. Neither 8, minus
    /// infinity, nor 0, auto, fits that formula.
    /// </summary>
    public enum MixGainType {
      MIXGAIN_AUTO = 0,
      MIXGAIN_3_0_DB = 1,
      MIXGAIN_1_5_DB = 2,
      MIXGAIN_0_0_DB = 3,
      MIXGAIN_M_1_5_DB = 4,
      MIXGAIN_M_3_0_DB = 5,
      MIXGAIN_M_4_5_DB = 6,
      MIXGAIN_M_6_0_DB = 7,
      MIXGAIN_M_INF_DB = 8
    }

    /// <summary>
    /// Like the mix-info enums, 0 is auto and 1 is not indicated, with concrete methods from 2
    /// upward.
    /// </summary>
    public enum DownmixMethodType {
      DMX_METHOD_AUTO = 0,
      DMX_METHOD_NOT_INDICATED = 1,
      DMX_METHOD_LORO = 2,
      DMX_METHOD_PL = 3,
      DMX_METHOD_PLII = 4
    }

    /// <summary>
    /// Here 0 is NONE, so a default-initialised value selects no downmix set.
    /// </summary>
    public enum DownmixSetSelectionType {
      DMXSET_NONE = 0,
      DMXSET_LORO = 1,
      DMXSET_LORO_LTRT = 2
    }

    /// <summary>
    /// The enum has no [Flags] attribute, so 3 is a member in its own right; its name is the union
    /// of 1 and 2, and 1 | 2 equals 3 numerically.
    /// </summary>
    public enum HeightChannelDownmixType {
      HEIGHT_CHANNEL_DOWNMIX_AUTO = 0,
      HEIGHT_CHANNEL_DOWNMIX_FRONT = 1,
      HEIGHT_CHANNEL_DOWNMIX_SURROUND = 2,
      HEIGHT_CHANNEL_DOWNMIX_FRONT_AND_SURROUND = 3
    }

    /// <summary>
    /// The steps are not uniform: 0 to 4 go down 1.5 dB each (0 is 0.0, 4 is -6.0), then 5 is -9.0
    /// and 6 is -12.0 in 3 dB steps, and 7 is minus infinity, so no single formula maps the number
    /// to dB. Unlike MixGainType, 0 here is a real gain rather than auto.
    /// </summary>
    public enum HeightDownmixGainType {
      HEIGHT_DOWNMIX_GAIN_0_0_DB = 0,
      HEIGHT_DOWNMIX_GAIN_M_1_5_DB = 1,
      HEIGHT_DOWNMIX_GAIN_M_3_0_DB = 2,
      HEIGHT_DOWNMIX_GAIN_M_4_5_DB = 3,
      HEIGHT_DOWNMIX_GAIN_M_6_0_DB = 4,
      HEIGHT_DOWNMIX_GAIN_M_9_0_DB = 5,
      HEIGHT_DOWNMIX_GAIN_M_12_0_DB = 6,
      HEIGHT_DOWNMIX_GAIN_M_INF_DB = 7
    }

    /// <summary>
    /// Creates a new native object and passes true so this wrapper owns it; the pending-exception
    /// check runs after the chained constructor has stored the pointer, so a failure during native
    /// construction throws from here.
    /// </summary>
    public Ac4Compressor() : this(ModulePINVOKE.new_CodeBookProperty_Ac4Compressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Wraps a native compressor with its own handle kept next to the base class's;
  /// CoreAudioCompressor and DolbyECompressor repeat this layout and disposal scheme.
  /// </summary>
  public class AppleLosslessCompressor : AudioCompressor {
    /// <summary>
    /// Holds the pointer as received, before upcasting; the HandleRef's reference to this wrapper
    /// keeps it reachable for the length of a native call that takes the handle.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer as converted by the upcast call, while this class keeps the
    /// original for its own native calls. cMemoryOwn is passed on to the base; swigCMemOwn, tested
    /// in Dispose, is an inherited field rather than one declared here.
    /// </summary>
    public AppleLosslessCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AppleLosslessCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a HandleRef with no wrapper and a zero handle, so a null compressor can be
    /// passed to a native call without a separate check.
    /// </summary>
    public static HandleRef getCPtr(AppleLosslessCompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Locking on the instance makes concurrent Dispose calls run one at a time; the first deletes
    /// the native object and zeroes the handle, and later calls find Handle zero and go straight to
    /// base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // The flag is cleared before the delete call so that, even if delete throws, no later
          // Dispose tries to free the same object again; being inherited, the cleared flag is also
          // what base.Dispose sees.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AppleLosslessCompressor(swigCPtr);
          }
          // The reset happens whether or not this wrapper owned the object, so a non-owning
          // wrapper also drops its pointer once disposed.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs on every call, repeats included, and while the lock is still held.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Builds a new native object and takes ownership by passing true; a pending native exception
    /// is thrown only after the wrapper has stored the pointer.
    /// </summary>
    public AppleLosslessCompressor() : this(ModulePINVOKE.new_CodeBookProperty_AppleLosslessCompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Same handle and disposal scheme as AppleLosslessCompressor, with two keys and a rate-control
  /// enum added.
  /// </summary>
  public class CoreAudioCompressor : AudioCompressor {
    private HandleRef swigCPtr;

    public CoreAudioCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_CoreAudioCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CoreAudioCompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_CoreAudioCompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// A static key like the Ac4Compressor ones: a fresh wrapper per read, null for a zero pointer,
    /// and any pending native exception thrown first.
    /// </summary>
    public static PropertyName BitRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CoreAudioCompressor_BitRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RateControlMethod {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CoreAudioCompressor_RateControlMethod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Starts at 0 with Constant, so a default-initialised value means constant rate control.
    /// </summary>
    public enum RateControlMethodType {
      Constant = 0,
      LongTermAverage = 1,
      VariableConstrained = 2,
      Variable = 3
    }

    /// <summary>
    /// The parameterless form owns its native object, so Dispose will delete it.
    /// </summary>
    public CoreAudioCompressor() : this(ModulePINVOKE.new_CodeBookProperty_CoreAudioCompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public partial class DolbyECompressor : AudioCompressor {
    /// <summary>
    /// Same layout as the two classes above; the remaining members of this part of the class are
    /// its keys.
    /// </summary>
    private HandleRef swigCPtr;

    public DolbyECompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DolbyECompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(DolbyECompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Matches AppleLosslessCompressor.Dispose except for the native delete function; keep the
    /// order of flag clear, delete, handle reset and base call the same in all three.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DolbyECompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Every key below carries the Obsolete attribute, so each use is flagged at the call site, yet
    /// the getters still call their native accessors exactly as the Ac4Compressor ones do.
    /// </summary>
    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName ProgramConfig {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_ProgramConfig_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// TimecodeWord0 through TimecodeWord3 are four separate keys; the getters neither combine nor
    /// order them.
    /// </summary>
    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName TimecodeWord0 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_TimecodeWord0_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName TimecodeWord1 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_TimecodeWord1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName TimecodeWord2 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_TimecodeWord2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName TimecodeWord3 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_TimecodeWord3_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// ProgDescription1 through ProgDescription8 are likewise eight independent keys with the same
    /// getter body.
    /// </summary>
    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName ProgDescription1 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_ProgDescription1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName ProgDescription2 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_ProgDescription2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName ProgDescription3 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_ProgDescription3_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName ProgDescription4 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_ProgDescription4_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName ProgDescription5 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_ProgDescription5_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName ProgDescription6 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_ProgDescription6_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName ProgDescription7 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_ProgDescription7_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName ProgDescription8 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_ProgDescription8_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName ACMod {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_ACMod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName LFEChannel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_LFEChannel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// As with every getter here, the result is a new non-owning wrapper per read, so disposing it
    /// is a matter for the PropertyName class rather than this one.
    /// </summary>
    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName DialNorm {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_DialNorm_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName SurroundMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_SurroundMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName AudioProdEnabled {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_AudioProdEnabled_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName AudioProdRoomtype {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_AudioProdRoomtype_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName AudioProdMixLevel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_AudioProdMixLevel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName CopyRightProtected {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_CopyRightProtected_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName DCHighPassFilter {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_DCHighPassFilter_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName BWLimitingLowPassFilter {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_BWLimitingLowPassFilter_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName ADConverterType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_ADConverterType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName SurroundEXMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_SurroundEXMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName Enable90DegreePhaseShift {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_Enable90DegreePhaseShift_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last key in the class; a zero pointer yields null, and a pending native exception is thrown
    /// before anything is returned.
    /// </summary>
    [Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName Enable3dbAttenuation {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_Enable3dbAttenuation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  }
}
}
