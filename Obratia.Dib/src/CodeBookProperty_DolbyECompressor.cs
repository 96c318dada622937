/*
 * Makes the Dolby E audio compressor settings usable from .NET. It has a default constructor that
 * creates the native compressor object, nested enums that give integer codes for choice-valued
 * settings, and static properties that each return the native PropertyName used as the key for one
 * setting. Every property getter takes the same path: it calls a native accessor through
 * ModulePINVOKE, wraps a non-zero pointer in a PropertyName that does not own it, and then
 * rethrows any exception the native side left pending. No getter keeps state between calls, so
 * they can be read in any order. Several keys carry the Obsolete attribute and sit alongside
 * non-obsolete keys with similar names, such as LoRoCenterMix next to LoRoCenterMixLevel.
 */
namespace Obratia.Dib {
public partial class CodeBookProperty {
  public partial class DolbyECompressor : CodeBookProperty.AudioCompressor {
    /// <summary>
    /// Creates the native compressor and passes true as the ownership flag, so this wrapper is
    /// responsible for freeing the native object when it is disposed. The pending-exception check
    /// after the call turns an error raised inside native code into a .NET exception thrown from
    /// this constructor, so the caller never receives the object.
    /// </summary>
    public DolbyECompressor() : this(ModulePINVOKE.new_CodeBookProperty_DolbyECompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    /// <summary>
    /// Integer codes for the converter-type setting. Values start at 0, so a zero-initialised field
    /// of this type reads as Standard.
    /// </summary>
    public enum AnalogToDigitalConverterTypes {
      Standard = 0,
      HighDefinition = 1
    }

    /// <summary>
    /// Channel-layout codes numbered 1 to 7, with no member for 0. This means
    /// default(AudioCodingModes) is not a named value, and a cast from an unchecked integer can
    /// yield an unnamed one; Enum.IsDefined tells the two apart.
    /// </summary>
    public enum AudioCodingModes {
      C = 1,
      L_R = 2,
      L_C_R = 3,
      L_R_Cs = 4,
      L_C_R_Cs = 5,
      L_R_Ls_Rs = 6,
      L_C_R_Ls_Rs = 7
    }

    /// <summary>
    /// Codes run without gaps from 0 (CompleteMain) to 7 (VoiceOver), so every integer in 0..7 maps
    /// to a named member and nothing outside that range does.
    /// </summary>
    public enum BitstreamModes {
      CompleteMain = 0,
      MusicAndEffects = 1,
      VisuallyImpaired = 2,
      HearingImpaired = 3,
      Dialogue = 4,
      Commentary = 5,
      Emergency = 6,
      VoiceOver = 7
    }

    /// <summary>
    /// Profile codes 0 to 5. None is 0, which is also the default value of the enum, so an unset
    /// field of this type reads as None.
    /// </summary>
    public enum CompressionProfiles {
      None = 0,
      FilmStandard = 1,
      FilmLight = 2,
      MusicStandard = 3,
      MusicLight = 4,
      Speech = 5
    }

    /// <summary>
    /// Only the codes 1 and 2 are named. As with the other 1-based enums here, 0 and the enum's
    /// default value have no name.
    /// </summary>
    public enum DownmixModes {
      Lt_Rt = 1,
      Lo_Ro = 2
    }

    /// <summary>
    /// Dolby E frame-rate codes. NotSpecified = 0 gives the default value a name, and the named
    /// rates run 1 to 8 without gaps. The DTS compressors in this namespace declare their own
    /// FrameRateType with different numbers: DTS uses 2 for 25 where this enum uses 3. A value of
    /// one type must therefore not be cast to the other.
    /// </summary>
    public enum FrameRateType {
      NotSpecified = 0,
      TwentyThreeNineEight = 1,
      TwentyFour = 2,
      TwentyFive = 3,
      TwentyNineNineSeven = 4,
      Thirty = 5,
      Fifty = 6,
      FiftyNineNineFour = 7,
      Sixty = 8
    }

    /// <summary>
    /// Levels are ordered from loudest to quietest. Each step of 1 lowers the level by 1.5 dB from
    /// +3.0 dB at code 0, so code 4 is −3.0 dB and code 6 is −6.0 dB. The last code, 7, is −∞ dB,
    /// not the −7.5 dB the step would give, so arithmetic on the code only holds for 0..6.
    /// </summary>
    public enum MixLevels {
      Plus_3_0_dB = 0,
      Plus_1_5_dB = 1,
      Zero_dB = 2,
      Minus_1_5_dB = 3,
      Minus_3_0_dB = 4,
      Minus_4_5_dB = 5,
      Minus_6_0_dB = 6,
      Minus_Infinity_dB = 7
    }

    /// <summary>
    /// Codes 0 to 23 without gaps. Codes 0–10 name eight channel labels each, 11–17 name six, 18–21
    /// name four, and 22–23 return to eight labels. A loop over channel counts therefore cannot
    /// assume the count falls as the code rises.
    /// </summary>
    public enum ProgramConfigurations {
      L1_C1_Ls1_L2_R1_LFE1_Rs1_R2 = 0,
      L1_C1_Ls1_C2_R1_LFE1_Rs1_C3 = 1,
      L1_C1_L2_C2_R1_Cs1_R2_Cs2 = 2,
      L1_C1_L2_L3_R1_Cs1_R2_R2 = 3,
      L1_C1_L2_C3_R1_Cs1_R2_C4 = 4,
      L1_C1_C2_C4_R1_Cs1_C3_C5 = 5,
      L1_L2_L3_L4_R1_R2_R3_R4 = 6,
      L1_L2_L3_C4_R1_R2_R3_C5 = 7,
      L1_L2_C3_C5_R1_R2_C4_C6 = 8,
      L1_C2_C4_C6_R1_C3_C5_C7 = 9,
      C1_C3_C5_C7_C2_C4_C6_C8 = 10,
      L1_C1_Ls1_R1_LFE1_Rs1 = 11,
      L1_C1_L2_R1_Cs1_R2 = 12,
      L1_C1_C2_R1_Cs1_C3 = 13,
      L1_L2_L3_R1_R2_R3 = 14,
      L1_L2_C3_R1_R2_C3 = 15,
      L1_C2_C4_R1_C3_C5 = 16,
      C1_C3_C5_C2_C4_C6 = 17,
      L1_C1_R1_Cs1 = 18,
      L1_L2_R1_R2 = 19,
      L1_C2_R1_C3 = 20,
      C1_C3_C2_C4 = 21,
      L1_C1_Ls1_Lrs1_R1_LFE1_Rs1_Rrs1 = 22,
      L1_C1_Ls1_Lc1_R1_LFE1_Rs1_Rc1 = 23
    }

    /// <summary>
    /// 1-based codes; 0 has no name.
    /// </summary>
    public enum RoomTypes {
      LargeRoom = 1,
      SmallRoom = 2
    }

    /// <summary>
    /// Disabled is 1 and Enabled is 2, not 0 and 1. These codes cannot be treated as a bool, and a
    /// cast from a bool-like 0 or 1 gives an unnamed value or the wrong one.
    /// </summary>
    public enum SurroundModes {
      Disabled = 1,
      Enabled = 2
    }

    
    /// <summary>
    /// The Obsolete attribute makes every use of this key raise a warning, but the getter still
    /// fetches the key from native code the same way the current keys do. It returns null when the
    /// native accessor gives a zero pointer.
    /// </summary>
    [global::System.Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName StereoDownMix {
      get {
        // The native accessor returns a pointer to a native PropertyName. The wrapper is built
        // with ownership false, so disposing it never frees the native key. Each read of the
        // property creates a new wrapper object.
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_StereoDownMix_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // This check runs after the wrapper is built. A native error therefore still surfaces as a
        // thrown exception, and the wrapper built in the step before is dropped.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Obsolete key. LtRtCenterMixLevel further down is the non-obsolete key with the same name
    /// plus a Level suffix.
    /// </summary>
    [global::System.Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName LtRtCenterMix {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_LtRtCenterMix_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Obsolete key. LtRtSurroundMixLevel is the non-obsolete key with the matching name.
    /// </summary>
    [global::System.Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName LtRtSurroundMix {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_LtRtSurroundMix_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Obsolete key. Its Level-suffixed counterpart is LoRoCenterMixLevel.
    /// </summary>
    [global::System.Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName LoRoCenterMix {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_LoRoCenterMix_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Obsolete key. Its Level-suffixed counterpart is LoRoSurroundMixLevel.
    /// </summary>
    [global::System.Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName LoRoSurroundMix {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_LoRoSurroundMix_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Obsolete key. DrcLineModeProfile is the non-obsolete key with a similar name.
    /// </summary>
    [global::System.Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName DRCLineMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_DRCLineMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Obsolete key, the last one in this class. DrcRfModeProfile is the non-obsolete key with a
    /// similar name.
    /// </summary>
    [global::System.Obsolete("Deprecated on 6/17/2021")]
    public static PropertyName RFLineMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_RFLineMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// None of the keys from here on is obsolete. Every getter repeats the fetch, wrap and
    /// exception-check steps inline, so a change to that pattern must be made in each property
    /// separately.
    /// </summary>
    public static PropertyName FrameCount {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_FrameCount_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Like every key here, this may be null if the native accessor returns a zero pointer, so
    /// callers that pass it on should check it first.
    /// </summary>
    public static PropertyName EncoderDelay {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_EncoderDelay_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// This key's name is the singular of the ProgramConfigurations enum's name.
    /// </summary>
    public static PropertyName ProgramConfiguration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_ProgramConfiguration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Position {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_Position_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Shares its name with DtsHdCompressor.FrameRate and DtsXCompressor.FrameRate, but each calls
    /// its own native accessor. Code inside CodeBookProperty should qualify the nested class to get
    /// the intended key.
    /// </summary>
    public static PropertyName FrameRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_FrameRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName BitDepth {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_BitDepth_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName KeyPresent {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_KeyPresent_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Timecode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_Timecode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The getter calls the native accessor with the same name and never touches an instance, so it
    /// works before any DolbyECompressor has been constructed.
    /// </summary>
    public static PropertyName Program {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_Program_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Description {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_Description_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// From here through ThreeDecibelAttenuation the keys are declared in alphabetical order,
    /// starting with this one.
    /// </summary>
    public static PropertyName AnalogToDigitalConverterType {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_AnalogToDigitalConverterType_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName AudioCodingMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_AudioCodingMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName BitstreamMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_BitstreamMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName CopyrightProtected {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_CopyrightProtected_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Each call builds a fresh PropertyName around the returned pointer, so caching the result in
    /// a field avoids one native call and one allocation per read.
    /// </summary>
    public static PropertyName DialogNormalization {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_DialogNormalization_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName DolbySurroundMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_DolbySurroundMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName DrcLineModeProfile {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_DrcLineModeProfile_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName DrcRfModeProfile {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_DrcRfModeProfile_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The four filter and effects keys from here to EnableLowPassFilter sit together because of
    /// the alphabetical ordering.
    /// </summary>
    public static PropertyName EnableHighPassFilter {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_EnableHighPassFilter_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName EnableLfeLowPassFilter {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_EnableLfeLowPassFilter_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName EnableLowFrequencyEffects {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_EnableLowFrequencyEffects_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName EnableLowPassFilter {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_EnableLowPassFilter_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The four keys from here to LtRtSurroundMixLevel are the Level-suffixed counterparts of the
    /// obsolete mix keys above, in the order LoRo then LtRt.
    /// </summary>
    public static PropertyName LoRoCenterMixLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_LoRoCenterMixLevel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName LoRoSurroundMixLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_LoRoSurroundMixLevel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName LtRtCenterMixLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_LtRtCenterMixLevel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName LtRtSurroundMixLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_LtRtSurroundMixLevel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A separate key from the four mix-level keys before it, fetched through its own native
    /// accessor.
    /// </summary>
    public static PropertyName MixingLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_MixingLevel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName NinetyDegreePhaseShift {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_NinetyDegreePhaseShift_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName OriginalBitstream {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_OriginalBitstream_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// This key's name pairs with the DownmixModes enum above.
    /// </summary>
    public static PropertyName PreferredDownmixMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_PreferredDownmixMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName RoomType {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_RoomType_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName SuroundExMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_SuroundExMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// This is the last key. Like the others, it can return null and can throw a pending native
    /// exception on read.
    /// </summary>
    public static PropertyName ThreeDecibelAttenuation {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyECompressor_ThreeDecibelAttenuation_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
  }

}
}
