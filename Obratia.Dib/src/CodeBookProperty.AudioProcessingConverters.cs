/*
 * Exposes native audio converter objects and their property-name keys to managed code. Each
 * converter class keeps a HandleRef to its own native object and passes an upcast pointer to its
 * AudioConverter base. Dispose frees the native object only when the wrapper owns it, and then
 * lets the base release its own part. Static getters follow one fixed order: call into the native
 * module, wrap any non-zero pointer in a non-owning PropertyName (a zero pointer gives null),
 * check for a pending native exception, and only then return. Converters made with the
 * parameterless constructors own their native object; wrappers built from an existing pointer own
 * it only when the caller says so.
 */
namespace Obratia.Dib {

public partial class CodeBookProperty : global::System.IDisposable {
  public partial class AudioCompressionConverter : global::Obratia.Dib.CodeBookProperty.AudioConverter {
    /// <summary>
    /// Each read calls into the native module again and builds a new PropertyName wrapper, so two
    /// reads return two distinct managed objects for the same native key.
    /// </summary>
    static public global::Obratia.Dib.PropertyName CompressionRatio {
      get {
        // The pointer refers to memory held by the native side; the wrapper built below never
        // frees it.
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioCompressionConverter_CompressionRatio_get();
        // Passing false as the ownership flag means disposing or finalizing this PropertyName
        // leaves the native key alone. A zero pointer yields null rather than a wrapper around a
        // null handle, so callers must handle null.
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        // The pending check comes after the wrapper is built on purpose: if the native call
        // recorded an exception, that exception is thrown and the half-built result is dropped, so
        // a caller never sees a value from a failed call.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as CompressionRatio, for a different native key.
    /// </summary>
    static public global::Obratia.Dib.PropertyName OutputGain {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioCompressionConverter_OutputGain_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order; returns null when the native getter yields a zero
    /// pointer.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Threshold {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioCompressionConverter_Threshold_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as the other getters of this class.
    /// </summary>
    static public global::Obratia.Dib.PropertyName KneeRadius {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioCompressionConverter_KneeRadius_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a fresh native converter and marks the wrapper as its owner (true), so a later
    /// Dispose deletes it. If the native constructor recorded an exception, the body throws it
    /// after the constructor chain has already run.
    /// </summary>
    public AudioCompressionConverter() : this(ModulePINVOKE.new_CodeBookProperty_AudioCompressionConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native DSP converter and publishes the property-name keys for its filter settings. It
  /// adds its own handle on top of the base handle and also declares the filter kinds as an enum.
  /// </summary>
  public class AudioDspConverter : global::Obratia.Dib.CodeBookProperty.AudioConverter {
    /// <summary>
    /// Holds the pointer to this class's native object, not the upcast one given to the base. It is
    /// reset to a zero handle in Dispose so later native calls through getCPtr see a null pointer.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The raw pointer goes through the native upcast function before it reaches the base, so the
    /// base gets an AudioConverter view of the object. This class keeps the original pointer.
    /// cMemoryOwn decides whether Dispose deletes the native object: pass false for pointers whose
    /// lifetime the native side manages.
    /// </summary>
    public AudioDspConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioDspConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets native calls accept a possibly null wrapper: a null object becomes a HandleRef with a
    /// zero pointer instead of a NullReferenceException. A HandleRef built with the wrapper keeps
    /// that wrapper from being collected until the native call returns.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.AudioDspConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Idempotent release. The first call deletes the native object if owned and zeroes the handle;
    /// any later call finds a zero handle and skips straight to the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking on the instance stops two threads, or a finalizer and an explicit Dispose, from
      // both passing the checks below and deleting the same native object twice.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          // Only an owning wrapper deletes; a wrapper built with cMemoryOwn false only drops its
          // handle.
          if (swigCMemOwn) {
            // The flag is cleared before the delete call, so even if that call throws, no later
            // Dispose will try to delete again.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioDspConverter(swigCPtr);
          }
          // Zeroing the handle here marks this wrapper as released, whether or not it owned the
          // object.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Runs on every call, even when the handle was already zero, so the base always gets to
        // release the upcast handle it holds.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Key for the filter setting; its values line up with the names in FilterTypes below only as
    /// far as callers map them, since this getter returns just the key.
    /// </summary>
    static public global::Obratia.Dib.PropertyName FilterType {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioDspConverter_FilterType_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as FilterType.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Frequency {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioDspConverter_Frequency_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order; null on a zero native pointer.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Bandwidth {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioDspConverter_Bandwidth_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as the other DSP getters.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Order {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioDspConverter_Order_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as the other DSP getters.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Gain {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioDspConverter_Gain_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor: the new native object is deleted when this wrapper is disposed.
    /// </summary>
    public AudioDspConverter() : this(ModulePINVOKE.new_CodeBookProperty_AudioDspConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Members take implicit values from 0: LowPass = 0, HighPass = 1, BandPass = 2, BandStop = 3.
    /// Inserting or reordering members changes every value after that point for any code that
    /// stores or converts them as integers.
    /// </summary>
    public enum FilterTypes {
      LowPass,
      HighPass,
      BandPass,
      BandStop
    }

  }

  /// <summary>
  /// Wraps a native fade converter and publishes keys for fade durations, fade shapes and silence
  /// padding. Its handle and Dispose handling match AudioDspConverter.
  /// </summary>
  public class AudioFadeConverter : global::Obratia.Dib.CodeBookProperty.AudioConverter {
    /// <summary>
    /// Pointer to this class's native object; zeroed once Dispose has run.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base receives the upcast pointer, this class keeps the original. Ownership follows
    /// cMemoryOwn.
    /// </summary>
    public AudioFadeConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioFadeConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero-pointer HandleRef, so native calls get a null pointer instead
    /// of the code throwing.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.AudioFadeConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same release order as the other converters: lock, delete only if owned, clear the flag
    /// first, zero the handle, then always call the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioFadeConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read returns a new non-owning PropertyName, or null for a zero pointer.
    /// </summary>
    static public global::Obratia.Dib.PropertyName SampleDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioFadeConverter_SampleDuration_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as SampleDuration.
    /// </summary>
    static public global::Obratia.Dib.PropertyName FadeInDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioFadeConverter_FadeInDuration_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as SampleDuration.
    /// </summary>
    static public global::Obratia.Dib.PropertyName FadeOutDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioFadeConverter_FadeOutDuration_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the fade-in curve; the curve names are listed in FadeShapeType.
    /// </summary>
    static public global::Obratia.Dib.PropertyName FadeInShape {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioFadeConverter_FadeInShape_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the fade-out curve; the curve names are listed in FadeShapeType.
    /// </summary>
    static public global::Obratia.Dib.PropertyName FadeOutShape {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioFadeConverter_FadeOutShape_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order; this key is separate from
    /// AudioTrimConverter.LeadingSilence because each comes from its own native getter.
    /// </summary>
    static public global::Obratia.Dib.PropertyName LeadingSilence {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioFadeConverter_LeadingSilence_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order; separate from the trim converter's key of the same name.
    /// </summary>
    static public global::Obratia.Dib.PropertyName TrailingSilence {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioFadeConverter_TrailingSilence_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor; throws any exception the native constructor left pending.
    /// </summary>
    public AudioFadeConverter() : this(ModulePINVOKE.new_CodeBookProperty_AudioFadeConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Implicit values from 0: Linear = 0, Logarithmic = 1, Exponential = 2, Cosine = 3, Sine = 4,
    /// so adding a shape anywhere but the end shifts the later values.
    /// </summary>
    public enum FadeShapeType {
      Linear,
      Logarithmic,
      Exponential,
      Cosine,
      Sine
    }

  }

  /// <summary>
  /// Wraps a native format converter and declares no property keys of its own; apart from its
  /// constructors and Dispose, everything it offers comes from AudioConverter.
  /// </summary>
  public class AudioFormatConverter : global::Obratia.Dib.CodeBookProperty.AudioConverter {
    /// <summary>
    /// Pointer to this class's native object; zeroed once Dispose has run.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The pointer is upcast for the base and kept as-is here; ownership follows cMemoryOwn.
    /// </summary>
    public AudioFormatConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioFormatConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero-pointer HandleRef rather than throwing.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.AudioFormatConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes the native object only when owned, clears ownership before deleting, and always
    /// finishes in the base Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioFormatConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owning constructor; any exception the native side left pending is thrown from the body.
    /// </summary>
    public AudioFormatConverter() : this(ModulePINVOKE.new_CodeBookProperty_AudioFormatConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native mix converter and publishes keys for channel layout, mixing matrix and volume.
  /// The layouts it knows are named in ChannelLayouts.
  /// </summary>
  public class AudioMixConverter : global::Obratia.Dib.CodeBookProperty.AudioConverter {
    /// <summary>
    /// Pointer to this class's native object; zeroed once Dispose has run.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base receives the upcast pointer, and this wrapper owns the native object only if
    /// cMemoryOwn is true.
    /// </summary>
    public AudioMixConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioMixConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero-pointer HandleRef rather than throwing.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.AudioMixConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same guarded release as the other converters; a second call only reaches the base Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioMixConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Key for the target layout; the layout names are listed in ChannelLayouts.
    /// </summary>
    static public global::Obratia.Dib.PropertyName ChannelLayout {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioMixConverter_ChannelLayout_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Distinct from the SampleDuration keys of the fade and trim converters; each comes from its
    /// own native getter.
    /// </summary>
    static public global::Obratia.Dib.PropertyName SampleDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioMixConverter_SampleDuration_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as ChannelLayout.
    /// </summary>
    static public global::Obratia.Dib.PropertyName NormalizeMatrix {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioMixConverter_NormalizeMatrix_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as ChannelLayout.
    /// </summary>
    static public global::Obratia.Dib.PropertyName MixMatrix {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioMixConverter_MixMatrix_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order; null on a zero native pointer.
    /// </summary>
    static public global::Obratia.Dib.PropertyName MasterVolume {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioMixConverter_MasterVolume_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor; throws any exception the native constructor left pending.
    /// </summary>
    public AudioMixConverter() : this(ModulePINVOKE.new_CodeBookProperty_AudioMixConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Ten layouts with implicit values 0 to 9, for example Mono = 0, Stereo = 1, C_L_R = 3,
    /// C_L_R_Ls_Rs_LFE = 6 and C_L_R_Ls_Rs_Lrs_Rrs_LFE = 9. The names stand as written, and
    /// inserting a member shifts all values after it.
    /// </summary>
    public enum ChannelLayouts {
      Mono,
      Stereo,
      Lt_Rt,
      C_L_R,
      C_L_R_Cs,
      C_L_R_Ls_Rs,
      C_L_R_Ls_Rs_LFE,
      C_Lc_Rc_L_R_Ls_Rs_LFE,
      C_L_R_Ls_Rs_Cs_LFE,
      C_L_R_Ls_Rs_Lrs_Rrs_LFE
    }

  }

  /// <summary>
  /// Wraps a native properties converter and publishes keys for media properties, format, language,
  /// region, rate, duration and per-channel details. It has the largest set of getters in this
  /// group, and all of them follow the same fetch, wrap and rethrow order.
  /// </summary>
  public class AudioPropertiesConverter : global::Obratia.Dib.CodeBookProperty.AudioConverter {
    /// <summary>
    /// Pointer to this class's native object; zeroed once Dispose has run.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The pointer is upcast for the base and kept as-is here; ownership follows cMemoryOwn.
    /// </summary>
    public AudioPropertiesConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioPropertiesConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero-pointer HandleRef rather than throwing.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.AudioPropertiesConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Lock, delete only if owned, clear ownership first, zero the handle, then always call the
    /// base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioPropertiesConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read returns a new non-owning PropertyName, or null for a zero pointer.
    /// </summary>
    static public global::Obratia.Dib.PropertyName MediaProperties {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPropertiesConverter_MediaProperties_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as MediaProperties.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Format {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPropertiesConverter_Format_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as MediaProperties.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Language {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPropertiesConverter_Language_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as MediaProperties.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Region {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPropertiesConverter_Region_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as MediaProperties.
    /// </summary>
    static public global::Obratia.Dib.PropertyName BitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPropertiesConverter_BitRate_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as MediaProperties.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Duration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPropertiesConverter_Duration_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as MediaProperties.
    /// </summary>
    static public global::Obratia.Dib.PropertyName SampleRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPropertiesConverter_SampleRate_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as MediaProperties.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Channels {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPropertiesConverter_Channels_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as MediaProperties.
    /// </summary>
    static public global::Obratia.Dib.PropertyName ChannelLabels {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPropertiesConverter_ChannelLabels_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as MediaProperties.
    /// </summary>
    static public global::Obratia.Dib.PropertyName ChannelProgram {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPropertiesConverter_ChannelProgram_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as MediaProperties.
    /// </summary>
    static public global::Obratia.Dib.PropertyName ChannelContent {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPropertiesConverter_ChannelContent_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order; this is the last key the class exposes.
    /// </summary>
    static public global::Obratia.Dib.PropertyName ChannelCoding {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPropertiesConverter_ChannelCoding_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor; the native object is deleted when this wrapper is disposed.
    /// </summary>
    public AudioPropertiesConverter() : this(ModulePINVOKE.new_CodeBookProperty_AudioPropertiesConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native pitch converter and publishes keys for tempo, rate and pitch; its handle and
  /// Dispose handling match the other converters.
  /// </summary>
  public class AudioPitchConverter : global::Obratia.Dib.CodeBookProperty.AudioConverter {
    /// <summary>
    /// Pointer to this class's native object; zeroed once Dispose has run.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base receives the upcast pointer, this class keeps the original. Ownership follows
    /// cMemoryOwn.
    /// </summary>
    public AudioPitchConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioPitchConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero-pointer HandleRef rather than throwing.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.AudioPitchConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same guarded, lock-protected release; only the first owning call deletes the native object.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioPitchConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read returns a new non-owning PropertyName, or null for a zero pointer.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Tempo {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPitchConverter_Tempo_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as Tempo.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Rate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPitchConverter_Rate_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as Tempo.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Pitch {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPitchConverter_Pitch_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor; throws any exception the native constructor left pending.
    /// </summary>
    public AudioPitchConverter() : this(ModulePINVOKE.new_CodeBookProperty_AudioPitchConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native trim converter and publishes keys for the start and stop points, sample
  /// duration and silence padding.
  /// </summary>
  public class AudioTrimConverter : global::Obratia.Dib.CodeBookProperty.AudioConverter {
    /// <summary>
    /// Pointer to this class's native object; zeroed once Dispose has run.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The pointer is upcast for the base and kept as-is here; ownership follows cMemoryOwn.
    /// </summary>
    public AudioTrimConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioTrimConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero-pointer HandleRef rather than throwing.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.AudioTrimConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Lock, delete only if owned, clear ownership before deleting, zero the handle, then always
    /// call the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioTrimConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read returns a new non-owning PropertyName, or null for a zero pointer.
    /// </summary>
    static public global::Obratia.Dib.PropertyName SampleDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioTrimConverter_SampleDuration_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as SampleDuration.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Start {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioTrimConverter_Start_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as SampleDuration.
    /// </summary>
    static public global::Obratia.Dib.PropertyName Stop {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioTrimConverter_Stop_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Separate key from AudioFadeConverter.LeadingSilence, fetched through this class's own native
    /// getter.
    /// </summary>
    static public global::Obratia.Dib.PropertyName LeadingSilence {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioTrimConverter_LeadingSilence_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Separate key from AudioFadeConverter.TrailingSilence, fetched through this class's own
    /// native getter.
    /// </summary>
    static public global::Obratia.Dib.PropertyName TrailingSilence {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioTrimConverter_TrailingSilence_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor; throws any exception the native constructor left pending.
    /// </summary>
    public AudioTrimConverter() : this(ModulePINVOKE.new_CodeBookProperty_AudioTrimConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class AutoDuckConverter : global::Obratia.Dib.CodeBookProperty.AudioConverter {
    /// <summary>
    /// Pointer to the native auto-duck object; it is zeroed in Dispose and read through getCPtr.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base receives the upcast pointer, this class keeps the original. Ownership follows
    /// cMemoryOwn.
    /// </summary>
    public AutoDuckConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AutoDuckConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero-pointer HandleRef rather than throwing.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(global::Obratia.Dib.CodeBookProperty.AutoDuckConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same guarded release: deletes only when owned, clears ownership before deleting, and always
    /// reaches the base Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AutoDuckConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read returns a new non-owning PropertyName, or null for a zero pointer, and throws any
    /// exception the native call left pending.
    /// </summary>
    static public global::Obratia.Dib.PropertyName OuterFadeOutDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AutoDuckConverter_OuterFadeOutDuration_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as OuterFadeOutDuration.
    /// </summary>
    static public global::Obratia.Dib.PropertyName InnerFadeOutDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AutoDuckConverter_InnerFadeOutDuration_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and rethrow order as OuterFadeOutDuration.
    /// </summary>
    static public global::Obratia.Dib.PropertyName OuterFadeInDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AutoDuckConverter_OuterFadeInDuration_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}

}
