namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A segmental analysis element containing loudness measurements of audio including a variation of the ITU-R BS.1770-4/EBU R128
///     loudness standards, a proprietary algorithm known as Enhanced Loudness Measurements,
///     or Dolby Intelligent Contouring (requires external add-on package).
/// </summary>
/// <remarks>
/// Historically, the loudness of a signal (measured in loudness K weighted full scale or LKFS) would be measured by
/// the 20Hz-20kHz RMS. These methods didn't account for human hearing sensitivities or temporal loudness response and
/// were easily misapplied resulting in infamous loud/soft commercial breaks.
/// </remarks>
public class CAudioLoudnessAnalysis : CAnalysisElement {
  /// <summary>
  /// This field hides the base handle. The base CAnalysisElement receives the pointer converted by
  /// CAudioLoudnessAnalysis_SWIGUpcast, while this field keeps it typed as CAudioLoudnessAnalysis.
  /// </summary>
  private new HandleRef swigCPtr;

  /// <summary>
  /// When cMemoryOwn is true, Dispose deletes the native analysis. The property getters below pass
  /// false because their values belong to this object.
  /// </summary>
  public CAudioLoudnessAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioLoudnessAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioLoudnessAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before delete_CAudioLoudnessAnalysis and the handle is zeroed afterwards,
  /// so repeated calls delete once. base.Dispose runs on each call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioLoudnessAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAudioLoudnessAnalysis dibObject)
  {
  }
  
  public static CAudioLoudnessAnalysis Upcast(CObject dibObject)
  {
    // A null input returns null without calling Acquire.
    if( dibObject == null )
    {
      return null;
    }
    // Acquire is taken before the owning wrapper is created, so disposing the result balances this
    // call instead of dibObject's hold.
    dibObject.Acquire();
	CAudioLoudnessAnalysis upcastObj = new CAudioLoudnessAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastObj);
    return upcastObj;
  }

  /// <summary>
  /// Implements <see cref="DebugProperties"/>.
  /// </summary>
  public new object DebugProperties {
    get {
      return global::Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Momentary loudness, a sliding 0.4s window of statistical noise
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CValueT_float_t momentary_loudness {
    // The setter passes only the value's native pointer, and a null value arrives as a zero
    // pointer. Momentary windows are 0.4 s, which at 48 kHz is 19,200 samples per channel.
    set {
      ModulePINVOKE.CAudioLoudnessAnalysis_momentary_loudness_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_float_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The returned wrapper does not own its pointer, so disposing it frees nothing. It stays
      // tied to this analysis and must not outlive it.
      IntPtr cPtr = ModulePINVOKE.CAudioLoudnessAnalysis_momentary_loudness_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CValueT_float_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_float_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Short term loudness, a sliding 3s window of statistical noise
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CValueT_float_t short_term_loudness {
    // Short-term windows are 3 s, which at 48 kHz is 144,000 samples per channel, 7.5 times the
    // momentary window.
    set {
      ModulePINVOKE.CAudioLoudnessAnalysis_short_term_loudness_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_float_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAudioLoudnessAnalysis_short_term_loudness_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CValueT_float_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_float_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The max <see cref="momentary_loudness"/> in the analysis.
  /// </summary>
  /// <returns>The max momentary loudness.</returns>
  public SWIGTYPE_p_Obratia__Dib__CValueT_float_t momentary_loudness_peak {
    // The peak is the largest momentary value over the analysis. For example, momentary readings
    // of -28, -21 and -25 give -21.
    set {
      ModulePINVOKE.CAudioLoudnessAnalysis_momentary_loudness_peak_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_float_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAudioLoudnessAnalysis_momentary_loudness_peak_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CValueT_float_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_float_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The max <see cref="short_term_loudness"/> in the analysis.
  /// </summary>
  /// <returns>The max short term loudness.</returns>
  public SWIGTYPE_p_Obratia__Dib__CValueT_float_t short_term_loudness_peak {
    set {
      ModulePINVOKE.CAudioLoudnessAnalysis_short_term_loudness_peak_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_float_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAudioLoudnessAnalysis_short_term_loudness_peak_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CValueT_float_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_float_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The ungated loudness in the analysis.
  /// </summary>
  /// <returns>The ungated Loudness.</returns>
  public SWIGTYPE_p_Obratia__Dib__CValueT_float_t ungated_loudness {
    set {
      ModulePINVOKE.CAudioLoudnessAnalysis_ungated_loudness_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_float_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAudioLoudnessAnalysis_ungated_loudness_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CValueT_float_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_float_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The gated loudness in the analysis.
  /// </summary>
  /// <returns>The level gated loudness.</returns>
  public SWIGTYPE_p_Obratia__Dib__CValueT_float_t level_gated_loudness {
    set {
      ModulePINVOKE.CAudioLoudnessAnalysis_level_gated_loudness_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_float_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAudioLoudnessAnalysis_level_gated_loudness_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CValueT_float_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_float_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The gated loudness(Gated by loudness and VAD detection, if available) in the analysis.
  /// </summary>
  /// <returns>The speech gated loudness.</returns>
  public SWIGTYPE_p_Obratia__Dib__CValueT_float_t speech_gated_loudness {
    set {
      // This is gated by loudness and, where present, by VAD detection. Without VAD it reflects
      // loudness gating only.
      ModulePINVOKE.CAudioLoudnessAnalysis_speech_gated_loudness_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_float_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAudioLoudnessAnalysis_speech_gated_loudness_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CValueT_float_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_float_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The speech presence in the analysis as a % of time.
  /// </summary>
  /// <returns>The percentage of speech. 0 if no VAD is avalible.</returns>
  public SWIGTYPE_p_Obratia__Dib__CValueT_float_t speech_percentage {
    // A value of 0 is also what is reported when no VAD is available, so 0 alone does not show
    // that the audio contained no speech.
    set {
      ModulePINVOKE.CAudioLoudnessAnalysis_speech_percentage_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_float_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAudioLoudnessAnalysis_speech_percentage_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CValueT_float_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_float_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The difference between the max and min short term loudness measurements in LU.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CValueT_float_t loudness_range {
    // The range is maximum minus minimum short-term loudness. For example, a maximum of -18 and a
    // minimum of -30 give 12 LU.
    set {
      ModulePINVOKE.CAudioLoudnessAnalysis_loudness_range_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_float_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAudioLoudnessAnalysis_loudness_range_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CValueT_float_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_float_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The sample peak measurement
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CValueT_float_t sample_peak {
    set {
      ModulePINVOKE.CAudioLoudnessAnalysis_sample_peak_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_float_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAudioLoudnessAnalysis_sample_peak_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CValueT_float_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_float_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The true peak measurement
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CValueT_float_t true_peak {
    set {
      ModulePINVOKE.CAudioLoudnessAnalysis_true_peak_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_float_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAudioLoudnessAnalysis_true_peak_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CValueT_float_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_float_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The integrated duration (us) gated by loudness and VAD detection e.g. the amount of audio time that
  /// went into the final loudness number
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CValueT_long_t integrated_loudness_gating {
    // The duration is in microseconds, so 1 s is 1,000,000. This differs from the 100 ns units
    // used by CAudioIndexer times, where 1 s is 10,000,000.
    set {
      ModulePINVOKE.CAudioLoudnessAnalysis_integrated_loudness_gating_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_long_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CAudioLoudnessAnalysis_integrated_loudness_gating_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CValueT_long_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_long_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  public CAudioLoudnessAnalysis() : this(ModulePINVOKE.new_CAudioLoudnessAnalysis__SWIG_0(), true) {
    // The native object is created first and wrapped as owned. A native failure then surfaces here
    // as an exception rather than as a half-built object.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="results">EBU_R128 Analysis results returned from IObratiaAVAnalysis</param>
  /// <param name="dialog_intelligence">true if the analysis item has dialog_intelligence (VAD/40dB gating) measurements, else false.</param>
  public CAudioLoudnessAnalysis(SWIGTYPE_p_Obratia__Dib__EbuR128AnalysisResults results, bool dialog_intelligence) : this(ModulePINVOKE.new_CAudioLoudnessAnalysis__SWIG_1(SWIGTYPE_p_Obratia__Dib__EbuR128AnalysisResults.getCPtr(results), dialog_intelligence), true) {
    // dialog_intelligence states whether results carry VAD/40 dB gating measurements, which
    // affects the speech-gated values and speech_percentage.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="results">DolbyAtmosAnalysisResults Analysis results returned from IObratiaAVAnalysis</param>
  public CAudioLoudnessAnalysis(DolbyAtmosAnalysisResults results) : this(ModulePINVOKE.new_CAudioLoudnessAnalysis__SWIG_2(DolbyAtmosAnalysisResults.getCPtr(results)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Implements <see cref="GetMomentaryLoudenss"/>.
  /// </summary>
  /// <returns>Returns value of the momentary loudness or <see cref="Result.ElementNotFound"/> if momentary loudness is not populated.</returns>
  public float GetMomentaryLoudenss() {
    // The float comes straight from the native call. Native errors appear only through the
    // pending-exception check below, not in the return value.
    float ret = ModulePINVOKE.CAudioLoudnessAnalysis_GetMomentaryLoudenss(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="GetMomentaryLoudenssPeak"/>.
  /// </summary>
  /// <returns>Returns value of the momentary loudness peak or <see cref="Result.ElementNotFound"/> if momentary loudness is not populated.</returns>
  public float GetMomentaryLoudenssPeak() {
    float ret = ModulePINVOKE.CAudioLoudnessAnalysis_GetMomentaryLoudenssPeak(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="GetShortTermLoudenss"/>.
  /// </summary>
  /// <returns>Returns value of the short term loudness or <see cref="Result.ElementNotFound"/> if short term loudness is not populated.</returns>
  public float GetShortTermLoudenss() {
    float ret = ModulePINVOKE.CAudioLoudnessAnalysis_GetShortTermLoudenss(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="GetShortTermLoudenssPeak"/>.
  /// </summary>
  /// <returns>Returns value of the short term loudness peak or <see cref="Result.ElementNotFound"/> if short term loudness is not populated.</returns>
  public float GetShortTermLoudenssPeak() {
    float ret = ModulePINVOKE.CAudioLoudnessAnalysis_GetShortTermLoudenssPeak(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="GetUngatedLoudness"/>.
  /// </summary>
  /// <returns>Returns value of the ungated loudness or <see cref="Result.ElementNotFound"/> if ungated loudness is not populated.</returns>
  public float GetUngatedLoudness() {
    float ret = ModulePINVOKE.CAudioLoudnessAnalysis_GetUngatedLoudness(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="GetLevelGatedLoudness"/>.
  /// </summary>
  /// <returns>Returns value of the level gated loudness or <see cref="Result.ElementNotFound"/> if level gated loudness is not populated.</returns>
  public float GetLevelGatedLoudness() {
    float ret = ModulePINVOKE.CAudioLoudnessAnalysis_GetLevelGatedLoudness(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="GetSpeechGatedLoudness"/>.
  /// </summary>
  /// <returns>Returns value of the speech gated loudness or <see cref="Result.ElementNotFound"/> if speech gated loudness is not populated.</returns>
  public float GetSpeechGatedLoudness() {
    float ret = ModulePINVOKE.CAudioLoudnessAnalysis_GetSpeechGatedLoudness(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="GetSpeechPercentage"/>.
  /// </summary>
  /// <returns>Returns value of the speech percentage or <see cref="Result.ElementNotFound"/> if speech percentage is not populated.</returns>
  public float GetSpeechPercentage() {
    float ret = ModulePINVOKE.CAudioLoudnessAnalysis_GetSpeechPercentage(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="GetLoudnessRange"/>.
  /// </summary>
  /// <returns>Returns value of the loudness range or <see cref="Result.ElementNotFound"/> if loudness range is not populated.</returns>
  public float GetLoudnessRange() {
    float ret = ModulePINVOKE.CAudioLoudnessAnalysis_GetLoudnessRange(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="GetSamplePeak"/>.
  /// </summary>
  /// <returns>Returns value of the sample peak or <see cref="Result.ElementNotFound"/> if sample peak is not populated.</returns>
  public float GetSamplePeak() {
    float ret = ModulePINVOKE.CAudioLoudnessAnalysis_GetSamplePeak(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="GetTruePeak"/>.
  /// </summary>
  /// <returns>Returns value of the true peak or <see cref="Result.ElementNotFound"/> if sample peak is not populated.</returns>
  public float GetTruePeak() {
    float ret = ModulePINVOKE.CAudioLoudnessAnalysis_GetTruePeak(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="GetIntegrateLoudnessGating"/>.
  /// </summary>
  /// <returns>Returns value of the integrated loudness gating or <see cref="Result.ElementNotFound"/> if integrated loudness gating is not populated.</returns>
  public int GetIntegrateLoudnessGating() {
    int ret = ModulePINVOKE.CAudioLoudnessAnalysis_GetIntegrateLoudnessGating(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="GetLength"/>.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CAudioLoudnessAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="Read"/>.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    // length is passed as given to the native Read together with the reader. The outcome comes
    // back as a Result and is not thrown, unless a native exception is pending.
    Result ret = new Result(ModulePINVOKE.CAudioLoudnessAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="Write"/>.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    // Write serializes this element through the given writer, and the outcome is returned as a
    // Result.
    Result ret = new Result(ModulePINVOKE.CAudioLoudnessAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implements <see cref="GetProperties"/>.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    // The properties object is filled by the native side. A null properties becomes a zero pointer
    // through getCPtr.
    Result ret = new Result(ModulePINVOKE.CAudioLoudnessAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Defines the universally unique type of this element.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAudioLoudnessAnalysis_Type_get();
}

}
