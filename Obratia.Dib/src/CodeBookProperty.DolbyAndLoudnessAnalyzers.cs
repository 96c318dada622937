/*
 * Wraps native audio analyzers as managed classes nested in CodeBookProperty, each one backed by a
 * native object that is reached through ModulePINVOKE. Each analyzer publishes static PropertyName
 * values for its settings and results. Every getter calls a native function, wraps the returned
 * pointer, then rethrows any exception the native side left pending. Classes that hold their own
 * handle pair it with the inherited ownership flag: the two-argument constructor stores both
 * pointers, getCPtr hands the handle to native calls, and Dispose frees the native object once
 * before passing disposal to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class CodeBookProperty : IDisposable {

  public partial class AudioPsnrAnalyzer : global::Obratia.Dib.CodeBookProperty.AudioAnalyzer {
    /// <summary>
    /// Returns null when the native getter yields a zero pointer. Otherwise the pointer is wrapped
    /// with false as the ownership flag, the same kind of flag the analyzers here use to decide
    /// whether Dispose deletes a native object. The pending-exception check runs after wrapping, so
    /// a recorded native error becomes a managed exception and the wrapper just built is dropped.
    /// </summary>
    public static global::Obratia.Dib.PropertyName Psnr { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPsnrAnalyzer_Psnr_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Native construction runs inside the constructor chain, before this body. The
    /// pending-exception check can only run once the wrapper has been set up from the returned
    /// pointer, so a native failure throws from a constructor whose object already exists.
    /// </summary>
    public AudioPsnrAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_AudioPsnrAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Keeps its own handle to the derived native object, alongside the base-class handle that is set
  /// up from the upcast pointer.
  /// </summary>
  public class DolbyEDetectionAnalyzer : global::Obratia.Dib.CodeBookProperty.AudioAnalyzer {
    /// <summary>
    /// Handle to the native object typed as this class. Dispose resets it to a zero handle, and
    /// that zero value is how a repeat call to Dispose is recognised.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The native upcast function converts cPtr before it reaches the base, so the base stores the
    /// base-class view of the native object while swigCPtr keeps the pointer as passed. Building
    /// the HandleRef with this as its wrapper keeps this object from being collected while a
    /// platform-invoke call that uses the handle is still running.
    /// </summary>
    public DolbyEDetectionAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument maps to a zero handle, so an absent analyzer reaches native code as a null
    /// pointer. Otherwise the stored handle is returned unchanged, which includes the zero handle
    /// of an analyzer that has already been disposed.
    /// </summary>
    public static HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.DolbyEDetectionAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Disposal is serialised on the instance lock. The ownership flag is cleared before the native
    /// delete, so a second call, or a second thread that enters after the first, never deletes
    /// twice. The handle is zeroed whether or not this wrapper owned the object, and base.Dispose
    /// runs on every call, even when the handle was already zero.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DolbyEDetectionAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The getter reads nothing from an instance, so this property name is available before any
    /// analyzer has been constructed.
    /// </summary>
    public static global::Obratia.Dib.PropertyName VideoFrameDuration { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_VideoFrameDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName VideoTimeScale { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_VideoTimeScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// An Obsolete attribute without its error flag only produces compiler warnings where the
    /// member is used. The getter itself still calls its native function and behaves like the
    /// others.
    /// </summary>
    [Obsolete("Deprecated on 12/14/2023. Please do not use.")]
    public static global::Obratia.Dib.PropertyName PreferredAudioDuration { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_PreferredAudioDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 12/14/2023. PLease do not use.")]
    public static global::Obratia.Dib.PropertyName PreferredAudioSampleRate { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_PreferredAudioSampleRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 12/14/2023. Please do not use.")]
    public static global::Obratia.Dib.PropertyName Channels { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_Channels_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The attribute shares a line with the declaration. Its message points to a replacement, but
    /// the getter still returns the native property name as before.
    /// </summary>
    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName DolbyEDetected { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_DolbyEDetected_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName StreamCount { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_StreamCount_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName AudioType { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_AudioType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName DoblyEDetectedTime { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_DoblyEDetectedTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Indexed form of DoblyEDetectedTime, spelled as in the code. Unlike the static getters, the
    /// native result is wrapped with true as the ownership flag and without a zero-pointer check,
    /// so the returned wrapper is never null. The index is passed through without any managed range
    /// check, and an error the native call records is rethrown by the check below.
    /// </summary>
    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName GetDolbyEDetectedTime(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_GetDolbyEDetectedTime(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName FirstChannelInStream { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_FirstChannelInStream_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same shape as GetDolbyEDetectedTime. Two calls with the same index create two distinct
    /// wrappers, each constructed with true as the ownership flag.
    /// </summary>
    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName GetFirstChannelInStream(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_GetFirstChannelInStream(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName ProgramConfiguration { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_ProgramConfiguration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The index goes straight to the native function. Any failure reaches the caller only through
    /// the pending-exception check, after the wrapper has already been constructed.
    /// </summary>
    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName GetProgramConfiguration(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_GetProgramConfiguration(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName ProgramCount { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_ProgramCount_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The property name returned here is a new wrapper marked as owner, not the shared one
    /// returned by the ProgramCount getter, which is wrapped with false.
    /// </summary>
    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName GetProgramCount(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_GetProgramCount(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName ChannelCount { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_ChannelCount_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis."
      )]public static global::Obratia.Dib.PropertyName GetChannelCount(int index) {
      // No null branch here: the native pointer is wrapped whatever its value, unlike in the
      // ChannelCount getter above.
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_GetChannelCount(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName DialNorm { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_DialNorm_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Follows the same ownership-true, no-null-check pattern as the other indexed getters of this
    /// class.
    /// </summary>
    [Obsolete("Deprecated on 12/14/2023. Please use CDolbyEAnalysis.")]public static global::Obratia.Dib.PropertyName GetDialNorm(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_DolbyEDetectionAnalyzer_GetDialNorm(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates the native object and passes true for ownership, so this wrapper's Dispose deletes
    /// it. The chained constructor stores the upcast pointer and the original pointer before the
    /// pending-exception check runs.
    /// </summary>
    public DolbyEDetectionAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_DolbyEDetectionAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Holds its own handle under the same ownership and disposal rules as the detection analyzer
  /// above, and declares the nested option enums at the end of its body.
  /// </summary>
  public class DolbyAtmosLoudnessAnalyzer : global::Obratia.Dib.CodeBookProperty.AudioAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// Pass false for cMemoryOwn when wrapping a native object that something else will free.
    /// Dispose then only clears the handle and skips the native delete.
    /// </summary>
    public DolbyAtmosLoudnessAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the stored derived handle, not the base-class view that the upcast produced.
    /// </summary>
    public static HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.DolbyAtmosLoudnessAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Its native delete function is specific to this class. Because the ownership flag is cleared
    /// first, the base Dispose that follows finds it already false.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DolbyAtmosLoudnessAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns a PropertyName, not a metering value. MeteringModeType below gives the integer codes
    /// that share this name's stem.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MeteringMode { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_MeteringMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName EnableDialogueIntelligence { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_EnableDialogueIntelligence_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName SpeechThreshold { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_SpeechThreshold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName ChannelConfiguration { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_ChannelConfiguration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName SurroundTrim { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_SurroundTrim_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName HeightTrim { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_HeightTrim_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The result names are static like the settings, so reading them needs no analyzer instance
    /// and does not depend on whether any analysis has run.
    /// </summary>
    public static global::Obratia.Dib.PropertyName IntegratedSpeechGatedLoudness { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_IntegratedSpeechGatedLoudness_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName IntegratedLevelGatedLoudness { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_IntegratedLevelGatedLoudness_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName IntegratedSpeechPercentage { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_IntegratedSpeechPercentage_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName IntegratedLoudness { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_IntegratedLoudness_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName IntegratedLoudnessRange { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_IntegratedLoudnessRange_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// SamplePeak and TruePeak come from separate native getters. Each read builds a new wrapper,
    /// so two reads of the same property are not the same reference.
    /// </summary>
    public static global::Obratia.Dib.PropertyName SamplePeak { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_SamplePeak_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName TruePeak { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_TruePeak_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName IntegratedLoudnessGating { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyAtmosLoudnessAnalyzer_IntegratedLoudnessGating_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Ownership is true, so this wrapper's Dispose runs the native delete exactly once, however
    /// many times Dispose is called.
    /// </summary>
    public DolbyAtmosLoudnessAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_DolbyAtmosLoudnessAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  /// <summary>
  /// Explicit values fix each member's integer, so adding or reordering members will not shift
  /// existing codes. The three members run from 0 to 2 in declaration order.
  /// </summary>
  public enum ChannelConfigurationType {
    CBI_9_1_6 = 0,
    CBI_7_1_4 = 1,
    CBI_5_1_4 = 2
  }

  /// <summary>
  /// Ungated is 0, speech gating 1 and level gating 2. A cast such as (GatingType)1 gives
  /// DPLM_SPEECH_GATED, while an integer outside 0 to 2 still casts without error and matches no
  /// named member.
  /// </summary>
  public enum GatingType {
    DPLM_UNGATED = 0,
    DPLM_SPEECH_GATED = 1,
    DPLM_LEVEL_GATED = 2
  }

  /// <summary>
  /// Codes run opposite to the numbers in the names: BS_1770_4 is 0 and BS_1770_1 is 3, so a larger
  /// code does not mean a later revision. LEQ_A follows at 4.
  /// </summary>
  public enum MeteringModeType {
    BS_1770_4 = 0,
    BS_1770_3 = 1,
    BS_1770_2 = 2,
    BS_1770_1 = 3,
    LEQ_A = 4
  }

  /// <summary>
  /// TRIM_LEVEL_AUTO takes 0 and the fixed trims follow in 3 dB steps by name. Code n from 1 to 5
  /// names a trim of (n − 1) × 3 dB below zero; for example, code 4 is TRIM_LEVEL_MINUS9DB.
  /// </summary>
  public enum TrimLevelType {
    TRIM_LEVEL_AUTO = 0,
    TRIM_LEVEL_0DB = 1,
    TRIM_LEVEL_MINUS3DB = 2,
    TRIM_LEVEL_MINUS6DB = 3,
    TRIM_LEVEL_MINUS9DB = 4,
    TRIM_LEVEL_MINUS12DB = 5
  }
  }

  /// <summary>
  /// Loudness analyzer with the same handle, ownership and disposal rules as the classes above.
  /// Each static getter returns null when its native function yields a zero pointer.
  /// </summary>
  public class EbuR128Analyzer : global::Obratia.Dib.CodeBookProperty.AudioAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer converted by this class's own upcast function. Mixing up the
    /// upcast functions of different analyzers would give the base a pointer of the wrong type.
    /// </summary>
    public EbuR128Analyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.EbuR128Analyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// A repeat call finds a zero handle and skips straight to base.Dispose, which still runs under
    /// the same lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_EbuR128Analyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Like all getters here, any native error is rethrown only after the null-or-wrapper decision
    /// has been made.
    /// </summary>
    public static global::Obratia.Dib.PropertyName RelativeGateOffset { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_RelativeGateOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName TruePeakVersion { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_TruePeakVersion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName UseDolbyDI { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_UseDolbyDI_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName DILoudness { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_DILoudness_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName DIPercent { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_DIPercent_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName UngatedLoudness { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_UngatedLoudness_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName GatedLoudness70 { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_GatedLoudness70_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName MaxLoudness400Ms { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_MaxLoudness400Ms_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName MaxLoudness3Sec { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_MaxLoudness3Sec_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName RelativeGatedLoudness { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_RelativeGatedLoudness_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName PeakSample { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_PeakSample_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Shares its name with the other loudness analyzer's TruePeak but calls a different native
    /// getter, so one cannot stand in for the other.
    /// </summary>
    public static global::Obratia.Dib.PropertyName TruePeak { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_TruePeak_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static global::Obratia.Dib.PropertyName LoudnessRange { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_EbuR128Analyzer_LoudnessRange_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Constructing this analyzer allocates a native object that stays alive until Dispose runs,
    /// because ownership is passed as true.
    /// </summary>
    public EbuR128Analyzer() : this(ModulePINVOKE.new_CodeBookProperty_EbuR128Analyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public partial class NielsenWatermarkAnalyzer : global::Obratia.Dib.CodeBookProperty.AudioAnalyzer {
    /// <summary>
    /// Handle for this analyzer. As in the classes above, it is zeroed by Dispose, and the
    /// inherited ownership flag decides whether the native delete runs.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// As with the other analyzers, the base keeps the upcast pointer while this field keeps cPtr
    /// as passed.
    /// </summary>
    public NielsenWatermarkAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_NielsenWatermarkAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument gives a zero handle rather than throwing, so native calls receive a null
    /// pointer.
    /// </summary>
    public static HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.NielsenWatermarkAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Frees the native object through this class's own delete function. Clearing the ownership
    /// flag first makes a second call skip the delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_NielsenWatermarkAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns the property name wrapped with false as its ownership flag, or null when the native
    /// getter yields zero.
    /// </summary>
    public static global::Obratia.Dib.PropertyName ChannelLabel { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkAnalyzer_ChannelLabel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This getter calls its own native function. Moving to ChannelLabel or ChannelIndex therefore
    /// changes which PropertyName is returned, not only whether a compiler warning appears.
    /// </summary>
    [Obsolete("6/26/2020. Please use either ChannelLabel or ChannelIndex")]public static global::Obratia.Dib.PropertyName Channel { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkAnalyzer_Channel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same null-on-zero rule and pending-exception check as ChannelLabel. Reading it needs no
    /// analyzer instance.
    /// </summary>
    public static global::Obratia.Dib.PropertyName ChannelIndex { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkAnalyzer_ChannelIndex_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  }
}
}
