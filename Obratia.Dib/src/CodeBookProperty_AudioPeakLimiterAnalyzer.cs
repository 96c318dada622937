/*
 * Wraps the native audio peak-limiter analyzer and exposes many static property names for it. Five
 * names (AttackStart, AttackEnd, DecayStart, DecayEnd and MaxPeakExcess) come in pairs. Each pair
 * has a static property returning a non-owned name and an indexed Get method returning a name the
 * wrapper owns. Like its sibling analyzers, it keeps its own handle beside the upcast one held by
 * the base. Its Dispose clears the shared ownership flag before deleting, so the native object is
 * deleted once.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  public class AudioPeakLimiterAnalyzer : AudioAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// cPtr is upcast for AudioAnalyzer and kept unconverted here for this class's own native
    /// delete.
    /// </summary>
    public AudioPeakLimiterAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(AudioPeakLimiterAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Clearing the shared flag first keeps the base Dispose chain from deleting the same
            // native object again.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioPeakLimiterAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// All the plain properties below wrap a non-owned native pointer, return null for a zero
    /// pointer, and rethrow any pending native exception.
    /// </summary>
    public static PropertyName PreferredAudioDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_PreferredAudioDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PreferredAudioSampleRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_PreferredAudioSampleRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Channels {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_Channels_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ChannelLeft {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_ChannelLeft_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ChannelRight {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_ChannelRight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ChannelCenter {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_ChannelCenter_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ChannelBackLeft {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_ChannelBackLeft_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ChannelBackRight {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_ChannelBackRight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TruePeakVersion {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_TruePeakVersion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName GainAdjustment {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_GainAdjustment_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PeakLimit {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_PeakLimit_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName GuardBand {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_GuardBand_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This is the unindexed form; GetAttackStart below returns a name for a given index.
    /// </summary>
    public static PropertyName AttackStart {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_AttackStart_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Unlike the properties, the native result is wrapped with ownership true and with no zero
    /// check. Each call builds a new wrapper that owns its native result. The index is passed
    /// straight to the native side; no range check is made here.
    /// </summary>
    public static PropertyName GetAttackStart(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_GetAttackStart(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName AttackEnd {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_AttackEnd_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same ownership and index handling as GetAttackStart: a new owning wrapper per call.
    /// </summary>
    public static PropertyName GetAttackEnd(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_GetAttackEnd(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName DecayStart {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_DecayStart_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning wrapper per call, index passed through unchecked, exactly as the other indexed
    /// getters.
    /// </summary>
    public static PropertyName GetDecayStart(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_GetDecayStart(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName DecayEnd {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_DecayEnd_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Follows the GetAttackStart pattern for the DecayEnd family.
    /// </summary>
    public static PropertyName GetDecayEnd(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_GetDecayEnd(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName MaxPeakExcess {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_MaxPeakExcess_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last of the indexed getters; the caller owns the returned name.
    /// </summary>
    public static PropertyName GetMaxPeakExcess(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AudioPeakLimiterAnalyzer_GetMaxPeakExcess(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates and owns a new native analyzer. A native failure is rethrown after the chained
    /// constructor has run.
    /// </summary>
    public AudioPeakLimiterAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_AudioPeakLimiterAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

}

}
