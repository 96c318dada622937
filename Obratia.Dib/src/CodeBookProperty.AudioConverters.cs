/*
 * Wraps native audio filter and converter objects reached through ModulePINVOKE, one managed class
 * per native type, each nested in CodeBookProperty. Every class keeps a HandleRef to its own
 * native object and passes an upcast pointer to its base constructor, so each level of the
 * hierarchy holds the pointer typed for that level. Dispose runs from the most-derived class
 * toward the base, deleting the native object only when the wrapper owns it. The static members
 * return PropertyName keys fetched from the native side. Each native call is followed by a check
 * of ModulePINVOKE.SWIGPendingException, so a recorded native error is thrown before the result is
 * returned.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;
public partial class CodeBookProperty : IDisposable {
  public partial class WmaCompressor : CodeBookProperty.AudioCompressor {
    /// <summary>
    /// Returns this wrapper's native handle, or a handle holding IntPtr.Zero when obj is null, so a
    /// null wrapper can still be passed to a ModulePINVOKE call as a zero pointer rather than
    /// raising NullReferenceException.
    /// </summary>
    public static HandleRef getCPtr(WmaCompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Releases the native object at most once. The lock on this serializes concurrent Dispose
    /// calls on one wrapper, and the handle check makes a repeated call skip the native delete.
    /// base.Dispose still runs on every call, so each class up the chain can clear its own handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // swigCMemOwn is inherited, not declared here. It is true when this wrapper was created
          // by the parameterless constructor, which passes true, and false for a wrapper built
          // over an existing pointer with cMemoryOwn false.
          if(swigCMemOwn) {
            // The flag is cleared before the delete call. If the delete throws, a later Dispose
            // therefore still cannot issue a second delete on the same object.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_WmaCompressor(swigCPtr);
          }
          // The handle is zeroed whether or not this wrapper owned the object, so any later
          // getCPtr on a disposed wrapper yields IntPtr.Zero.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // The base call sits inside the lock and after this level's cleanup, which gives the order
        // most-derived first, then each base class.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read makes a fresh native call and builds a new PropertyName, so two reads return
    /// separate wrapper objects and never a cached one. A zero pointer from the native getter
    /// becomes null. The wrapper is built with false as its second argument.
    /// </summary>
    public static PropertyName CodingMethod {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_WmaCompressor_CodingMethod_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // Any error the native getter recorded is retrieved and thrown here. The check sits after
        // the call and before the return, so the caller never receives ret as though the call had
        // succeeded.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, null mapping and error check as CodingMethod, applied to the native Quality key.
    /// </summary>
    public static PropertyName Quality {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_WmaCompressor_Quality_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern again, for the native BitRate key.
    /// </summary>
    public static PropertyName BitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_WmaCompressor_BitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a new native object and chains to the pointer-taking constructor with true, so this
    /// wrapper owns the object and Dispose deletes it. The pending-error check runs only after the
    /// managed wrapper exists.
    /// </summary>
    public WmaCompressor() : this(ModulePINVOKE.new_CodeBookProperty_WmaCompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Converter level of the hierarchy. It adds its own native handle on top of the one AudioFilter
  /// keeps, and it declares the keys shared by every converter subclass in this file.
  /// </summary>
  public class AudioConverter : CodeBookProperty.AudioFilter {
    /// <summary>
    /// Holds the pointer typed as the native AudioConverter. The base class receives the pointer
    /// returned by the upcast call instead, so each level passes the pointer that matches its own
    /// native functions.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast runs as the base constructor's argument, so the base part is built before this
    /// handle is stored. HandleRef(this, cPtr) keeps this wrapper reachable while a native call
    /// using the handle is in progress.
    /// </summary>
    public AudioConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
/// <summary>
/// Static so that it can take null. A null argument yields a zero handle instead of a dereference.
/// </summary>
public static HandleRef getCPtr(AudioConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through delete_CodeBookProperty_AudioConverter, then hands on to AudioFilter's
    /// Dispose. Subclasses call this after clearing their own handles.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// AplConverter declares its own static SampleRate and Channels, and C# name hiding applies.
    /// AplConverter.SampleRate therefore reads CodeBookProperty_AplConverter_SampleRate_get, not
    /// this getter.
    /// </summary>
    public static PropertyName SampleRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioConverter_SampleRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// AudioChannelMapConverter hides this with its own Channels, which reads a different native
    /// getter.
    /// </summary>
    public static PropertyName Channels {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioConverter_Channels_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// AudioChannelMapConverter hides this name as well. That class has no GetChannelLabel, so
    /// AudioChannelMapConverter.GetChannelLabel(i) still resolves to the method below.
    /// </summary>
    public static PropertyName ChannelLabel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioConverter_ChannelLabel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Unlike the static getters, this passes true as PropertyName's second argument and does not
    /// turn a zero pointer into null. index goes to the native function unchecked, so
    /// GetChannelLabel(2) makes exactly one native call with 2 and returns a new wrapper on each
    /// call.
    /// </summary>
    public static PropertyName GetChannelLabel(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AudioConverter_GetChannelLabel(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName Language {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioConverter_Language_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The source bit depth key is also redeclared by AplConverter, which then reads its own native
    /// getter under the same name.
    /// </summary>
    public static PropertyName SourceBitDepth {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioConverter_SourceBitDepth_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SourceChannelOffset {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioConverter_SourceChannelOffset_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UserOutputMap {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioConverter_UserOutputMap_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SourceProgram {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioConverter_SourceProgram_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaxPacketSpacing {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioConverter_MaxPacketSpacing_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MeterAudio {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioConverter_MeterAudio_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SumSquares {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioConverter_SumSquares_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a native AudioConverter. Dispose at this level then deletes it through
    /// delete_CodeBookProperty_AudioConverter.
    /// </summary>
    public AudioConverter() : this(ModulePINVOKE.new_CodeBookProperty_AudioConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Adds keys for duration, tracks, time compression, video timing, fades, volume ramps and
  /// transform times. Most of the ramp and transform keys come as a pair: a static property plus a
  /// Get method taking an int index.
  /// </summary>
  public class AplConverter : CodeBookProperty.AudioConverter {
    /// <summary>
    /// This pointer is typed as the native AplConverter. AudioConverter and AudioFilter hold the
    /// pointers produced by their own upcasts.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// AplConverter_SWIGUpcast converts the pointer before AudioConverter's constructor runs. That
    /// constructor then upcasts it once more for AudioFilter, so a single native object ends up
    /// referenced from three handles.
    /// </summary>
    public AplConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AplConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
public static HandleRef getCPtr(AplConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Clears the AplConverter handle, then AudioConverter's Dispose clears its own, then
    /// AudioFilter's. The native delete is issued only at the first level that still sees
    /// swigCMemOwn set.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AplConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The members carry fixed integers 0 to 4, so casting 3 gives Cosine. Casting an int outside
    /// that range, such as 7, does not throw in C#; it yields an unnamed FadeShapeType value.
    /// </summary>
    public enum FadeShapeType {
      Linear = 0,
      Logarithmic = 1,
      Exponential = 2,
      Cosine = 3,
      Sine = 4
    }

    /// <summary>
    /// Duration, Tracks and the keys after them follow the same null mapping and pending-error
    /// check as the other static getters.
    /// </summary>
    public static PropertyName Duration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_Duration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Tracks {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_Tracks_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Hides AudioConverter.SampleRate. Code that reads SampleRate through an AplConverter-typed
    /// name gets this key.
    /// </summary>
    public static PropertyName SampleRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_SampleRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Hides AudioConverter.Channels in the same way.
    /// </summary>
    public static PropertyName Channels {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_Channels_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Hides AudioConverter.SourceBitDepth in the same way.
    /// </summary>
    public static PropertyName SourceBitDepth {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_SourceBitDepth_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The numerator and denominator are two separate keys, each fetched by its own native call.
    /// Reading one does not fetch the other.
    /// </summary>
    public static PropertyName TimeCompressionRatioNumerator {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_TimeCompressionRatioNumerator_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeCompressionRatioDenominator {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_TimeCompressionRatioDenominator_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeCompressionSpeech {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_TimeCompressionSpeech_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeCompressionEnablePitchCorrection {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_TimeCompressionEnablePitchCorrection_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoFrameDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_VideoFrameDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoTimeScale {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_VideoTimeScale_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Plain key for the fade shape. GetFadeShape below asks for an indexed key instead.
    /// </summary>
    public static PropertyName FadeShape {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_FadeShape_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Passes index straight to the native function and wraps the result with true. There is no
    /// zero check, so a zero pointer is still wrapped rather than returned as null.
    /// </summary>
    public static PropertyName GetFadeShape(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AplConverter_GetFadeShape(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName VolumeBegin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_VolumeBegin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Indexed form of VolumeBegin. Each call is a fresh native call, and two calls with the same
    /// index return two distinct wrappers.
    /// </summary>
    public static PropertyName GetVolumeBegin(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AplConverter_GetVolumeBegin(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName VolumeEnd {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_VolumeEnd_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Indexed form of VolumeEnd. The pairing, index handling and error check match GetVolumeBegin.
    /// </summary>
    public static PropertyName GetVolumeEnd(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AplConverter_GetVolumeEnd(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName VolumeBeginRelative {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_VolumeBeginRelative_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Indexed form of the relative begin-volume key, with the same unchecked index and true second
    /// argument.
    /// </summary>
    public static PropertyName GetVolumeBeginRelative(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AplConverter_GetVolumeBeginRelative(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName VolumeEndRelative {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_VolumeEndRelative_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Indexed form of the relative end-volume key.
    /// </summary>
    public static PropertyName GetVolumeEndRelative(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AplConverter_GetVolumeEndRelative(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName UserTransformStartTime {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_UserTransformStartTime_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Indexed form of the transform start-time key. The error check comes after the wrapper is
    /// built, so a pending error is thrown before the caller receives it.
    /// </summary>
    public static PropertyName GetUserTransformStartTime(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AplConverter_GetUserTransformStartTime(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName UserTransformEndTime {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_UserTransformEndTime_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Indexed form of the transform end-time key.
    /// </summary>
    public static PropertyName GetUserTransformEndTime(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AplConverter_GetUserTransformEndTime(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName UserTransformStartTimeRelative {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_UserTransformStartTimeRelative_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Indexed form of the relative transform start-time key.
    /// </summary>
    public static PropertyName GetUserTransformStartTimeRelative(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AplConverter_GetUserTransformStartTimeRelative(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PropertyName UserTransformEndTimeRelative {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AplConverter_UserTransformEndTimeRelative_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Indexed form of the relative transform end-time key, the last of the indexed pairs.
    /// </summary>
    public static PropertyName GetUserTransformEndTimeRelative(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_AplConverter_GetUserTransformEndTimeRelative(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates and owns a native AplConverter. The ownership flag set here is what lets the first
    /// Dispose call delete it.
    /// </summary>
    public AplConverter() : this(ModulePINVOKE.new_CodeBookProperty_AplConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Adds per-channel mapping keys, some of which redeclare names inherited from AudioConverter.
  /// </summary>
  public class AudioChannelMapConverter : CodeBookProperty.AudioConverter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Same upcast chain as AplConverter, through the converter's upcast function into
    /// AudioConverter.
    /// </summary>
    public AudioChannelMapConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioChannelMapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
public static HandleRef getCPtr(AudioChannelMapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the channel-map native delete when owned, then lets AudioConverter and
    /// AudioFilter clear their handles.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioChannelMapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName SampleDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioChannelMapConverter_SampleDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Hides AudioConverter.Channels. Reading Channels through this type calls
    /// CodeBookProperty_AudioChannelMapConverter_Channels_get.
    /// </summary>
    public static PropertyName Channels {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioChannelMapConverter_Channels_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Track {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioChannelMapConverter_Track_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ChannelIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioChannelMapConverter_ChannelIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Hides AudioConverter.ChannelLabel, while the indexed GetChannelLabel is still the inherited
    /// one.
    /// </summary>
    public static PropertyName ChannelLabel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioChannelMapConverter_ChannelLabel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ChannelProgram {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioChannelMapConverter_ChannelProgram_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a native channel-map converter. A pending native error is thrown only after
    /// the owning wrapper is constructed.
    /// </summary>
    public AudioChannelMapConverter() : this(ModulePINVOKE.new_CodeBookProperty_AudioChannelMapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Adds keys for composition timing and gain on top of AudioConverter.
  /// </summary>
  public class AudioCompositionConverter : CodeBookProperty.AudioConverter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Stores this level's pointer after the upcast pointer has reached AudioConverter.
    /// </summary>
    public AudioCompositionConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioCompositionConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
public static HandleRef getCPtr(AudioCompositionConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Dispose order is the same as the other converters: this level's delete when owned, then base
    /// cleanup.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioCompositionConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName SampleDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioCompositionConverter_SampleDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Compositions, Start and Gain are separate keys, each with its own native getter and error
    /// check.
    /// </summary>
    public static PropertyName Compositions {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioCompositionConverter_Compositions_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Start {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioCompositionConverter_Start_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Gain {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioCompositionConverter_Gain_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a native composition converter.
    /// </summary>
    public AudioCompositionConverter() : this(ModulePINVOKE.new_CodeBookProperty_AudioCompositionConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class AudioCompressionConverter : CodeBookProperty.AudioConverter {
    /// <summary>
    /// Pointer typed as the native compression converter. The base receives the upcast one.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes the upcast pointer to AudioConverter and then stores cPtr unchanged for this level.
    /// </summary>
    public AudioCompressionConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioCompressionConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
public static HandleRef getCPtr(AudioCompressionConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through delete_CodeBookProperty_AudioCompressionConverter when owned, then chains to
    /// AudioConverter's Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioCompressionConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Attack duration key, returned as null when the native getter yields a zero pointer.
    /// </summary>
    public static PropertyName AttackDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioCompressionConverter_AttackDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Release duration key, fetched and checked the same way as AttackDuration.
    /// </summary>
    public static PropertyName ReleaseDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioCompressionConverter_ReleaseDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}
}
