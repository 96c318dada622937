/*
 * Publishes a long list of static property keys for a signal reader and manages the lifetime of
 * the native object behind each instance. Each key getter calls its own native accessor and turns
 * a zero pointer into null. Anything else is wrapped in a new PropertyName with false as the
 * ownership argument. Each getter then rethrows any error the native layer stored during the call.
 * Instances are built from a native pointer and an ownership flag: the base class gets an upcast
 * copy of the pointer and this class keeps its own. Dispose clears that handle, deletes the native
 * object only when owned, and then lets the base class release its part.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class SignalProperty : global::System.IDisposable {
  public partial class LegacyMellanoxSignalReader : SignalProperty.SignalReader {
    /// <summary>
    /// The pointer as this reader type sees it, held in a HandleRef so the wrapper stays reachable
    /// during native calls; Dispose replaces it with a zero handle.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base gets the pointer only after the upcast call converts it to the base type's view.
    /// cMemoryOwn decides whether Dispose deletes the native object, so pass true only for an
    /// object nothing else will delete.
    /// </summary>
    public LegacyMellanoxSignalReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Gives native calls the raw handle; a null reader becomes a zero handle instead of a
    /// NullReferenceException, and a disposed reader also yields a zero handle.
    /// </summary>
    public static HandleRef getCPtr(SignalProperty.LegacyMellanoxSignalReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Can be called more than once: only the first call that finds a non-zero handle can reach the
    /// native delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // The lock stops two threads disposing the same reader at once from both passing the check
      // below.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // A wrapper built with cMemoryOwn false skips the delete but still drops its handle.
          if (swigCMemOwn) {
            // Cleared before the native delete so that no later pass through this method can
            // delete the object a second time, even if the delete throws.
            swigCMemOwn = false;
            ModulePINVOKE.delete_SignalProperty_LegacyMellanoxSignalReader(swigCPtr);
          }
          // Replacing the handle instead of keeping the old pointer makes getCPtr return a zero
          // handle after disposal.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs on every path, even when this class had nothing to free, so the base class can
        // release its own upcast handle.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Read from native code on every access. A zero pointer gives null, and any other value is
    /// wrapped with false as the ownership argument. A stored native error is thrown only after the
    /// wrapper has been created.
    /// </summary>
    public static PropertyName Protocol {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_Protocol_get();
        // False is passed as the ownership argument, leaving the native key with the native side.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The check must follow the native call, because that is when the error is recorded;
        // without it a failed lookup would look like a plain null or a wrapper.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Nothing is cached on the managed side, so each read crosses into native code and allocates a
    /// new wrapper whenever the pointer is non-zero.
    /// </summary>
    public static PropertyName BoardIndex {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_BoardIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Shares its name with a key on the container reader but is fetched through this reader's own
    /// native accessor.
    /// </summary>
    public static PropertyName ForceEightBitVideo {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_ForceEightBitVideo_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every key here, this can be null; check it before handing it to code that expects a
    /// key.
    /// </summary>
    public static PropertyName InitialVideoFormatNumber {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_InitialVideoFormatNumber_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// First of three keys whose names start with LOS. Each has a separate accessor, so one can
    /// come back null while the others do not.
    /// </summary>
    public static PropertyName LOSVideoTestPatternNumber {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_LOSVideoTestPatternNumber_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Read independently of the neighbouring LOS keys; the getters share no state.
    /// </summary>
    public static PropertyName LOSAudioTestSignalNumber {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_LOSAudioTestSignalNumber_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LOSFreezeOnPreviousFrame {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_LOSFreezeOnPreviousFrame_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns the key object only; no value of the setting is read here.
    /// </summary>
    public static PropertyName TimeCodeSource {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_TimeCodeSource_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Sync capability and sync timeout are two independent lookups; reading one does not fetch the
    /// other.
    /// </summary>
    public static PropertyName SyncCapability {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_SyncCapability_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SyncTimeout {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_SyncTimeout_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Keys are static, so they can be read without creating or disposing a reader instance.
    /// </summary>
    public static PropertyName PassRawAncillaryData {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_PassRawAncillaryData_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Start of the keys prefixed IpStream; they follow the same pattern, with no extra checks on
    /// the managed side.
    /// </summary>
    public static PropertyName IpStreamStandard {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamStandard_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The name is used as it stands, underscore included, and matches the accessor of the same
    /// name.
    /// </summary>
    public static PropertyName IpStream2022_7HwMode {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStream2022_7HwMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Video keys for clock rate, sampling, size, frame rate, bit depth and field order follow.
    /// Each getter returns only a key, never a number such as a width or a rate.
    /// </summary>
    public static PropertyName IpStreamVideoClockRate {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoClockRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Sampling is a key of its own, read through its own accessor like the neighbouring video
    /// keys.
    /// </summary>
    public static PropertyName IpStreamVideoSampling {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoSampling_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamVideoWidth {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoWidth_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamVideoHeight {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoHeight_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Numerator and denominator are separate keys with separate native calls, so code that needs
    /// both has to fetch and null-check each one.
    /// </summary>
    public static PropertyName IpStreamVideoFrameRateNumerator {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoFrameRateNumerator_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamVideoFrameRateDenominator {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoFrameRateDenominator_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Spelled Bitdepth with a lower-case d, as in its native accessor; renaming this property
    /// would affect callers but not the accessor it calls.
    /// </summary>
    public static PropertyName IpStreamVideoBitdepth {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoBitdepth_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamVideoFieldOrder {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoFieldOrder_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Audio keys follow for sample format, sample rate, channel count, channel order and packet
    /// time.
    /// </summary>
    public static PropertyName IpStreamAudioSampleFormat {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAudioSampleFormat_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamAudioSampleRate {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAudioSampleRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamAudioChannelCount {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAudioChannelCount_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Channel order and channel count are separate keys; the getter for one does not touch the
    /// other.
    /// </summary>
    public static PropertyName IpStreamAudioChannelOrder {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAudioChannelOrder_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamAudioPacketTime {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAudioPacketTime_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Keys with a 2 suffix have their own accessors, so the plain and suffixed forms are separate
    /// lookups and can differ in whether they return null.
    /// </summary>
    public static PropertyName IpStreamLocalIpAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamLocalIpAddress_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamLocalIpAddress2 {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamLocalIpAddress2_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Video addressing comes as destination and source pairs of address and port, first without a
    /// suffix and then repeated with suffix 2.
    /// </summary>
    public static PropertyName IpStreamVideoDstIpAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoDstIpAddress_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamVideoDstPort {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoDstPort_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The source address and source port are fetched separately, so either one can be null on its
    /// own.
    /// </summary>
    public static PropertyName IpStreamVideoSrcIpAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoSrcIpAddress_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamVideoSrcPort {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoSrcPort_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Second set of video addressing keys; each is read through its own accessor with the 2
    /// suffix.
    /// </summary>
    public static PropertyName IpStreamVideoDstIpAddress2 {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoDstIpAddress2_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamVideoDstPort2 {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoDstPort2_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamVideoSrcIpAddress2 {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoSrcIpAddress2_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamVideoSrcPort2 {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamVideoSrcPort2_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Audio addressing mirrors the video layout: destination address and port, source address and
    /// port, then the same four keys with suffix 2.
    /// </summary>
    public static PropertyName IpStreamAudioDstIpAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAudioDstIpAddress_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamAudioDstPort {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAudioDstPort_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamAudioSrcIpAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAudioSrcIpAddress_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamAudioSrcPort {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAudioSrcPort_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Start of the suffix 2 audio keys; nothing on the managed side links them to the keys without
    /// a suffix.
    /// </summary>
    public static PropertyName IpStreamAudioDstIpAddress2 {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAudioDstIpAddress2_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamAudioDstPort2 {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAudioDstPort2_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamAudioSrcIpAddress2 {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAudioSrcIpAddress2_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpStreamAudioSrcPort2 {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAudioSrcPort2_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Ancillary destination address key; handled like every other key, so it too can be null.
    /// </summary>
    public static PropertyName IpStreamAncDstIpAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_LegacyMellanoxSignalReader_IpStreamAncDstIpAddress_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  }

}

}
