/*
 * Exposes several native audio converter types to managed code: each nested class wraps a pointer
 * to a native converter object and publishes static PropertyName keys that name its settings.
 * Every key getter calls into the native module, wraps the returned pointer without taking
 * ownership, and rethrows any exception the native side left pending before returning. Instances
 * come from either a default constructor, which creates the native object and owns it, or a
 * pointer-taking constructor, which hands an upcast pointer to AudioConverter and keeps the
 * original for itself. Dispose frees the native object under a lock only when the wrapper owns it,
 * then lets the base release its share.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {

  public partial class KantarWatermarkConverter : AudioConverter {
    /// <summary>
    /// Reads the key for this converter's channel setting from the native side on every access.
    /// Each read builds a fresh PropertyName, so two reads are never the same managed object even
    /// when they wrap the same native key.
    /// </summary>
    public static PropertyName ChannelName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_ChannelName_get();
        // A zero pointer gives null instead of a wrapper around nothing. Ownership is false, so
        // disposing or finalizing the returned key leaves the native object alone; the native side
        // stays responsible for it.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // Any exception the native call left pending is retrieved and thrown here, so the caller
        // sees the failure instead of a possibly null result, and the wrapper just built is
        // discarded.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch-and-wrap pattern as ChannelName; this is the property that the obsolete indexed
    /// GetMetadata directs callers to.
    /// </summary>
    public static PropertyName Metadata {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_Metadata_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Unlike the key properties, the result is built with ownership true, so the returned
    /// PropertyName frees its native object when disposed and the caller should dispose it. No
    /// zero-pointer check is made, so even a null native result comes back as a wrapper, never as
    /// null. The index is passed straight through without any range check in managed code.
    /// </summary>
    [Obsolete("Deprecated on 4/13/2021. Please use Metadata instead.")]
    public static PropertyName GetMetadata(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_GetMetadata(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Key for the input file setting. Because the lookup crosses into native code on each access,
    /// a caller reading it in a loop can hold on to the returned key instead.
    /// </summary>
    public static PropertyName InputFile {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_InputFile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the report path setting; null only when the native getter returns a zero pointer.
    /// </summary>
    public static PropertyName ReportPath {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_ReportPath_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the record path setting, fetched and wrapped the same way as ReportPath.
    /// </summary>
    public static PropertyName RecordPath {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_RecordPath_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the file duration setting. The getter returns only the key; the value itself is held
    /// by whatever property container the key is used with.
    /// </summary>
    public static PropertyName FileDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_FileDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the file offset setting; follows the same non-owning wrap and pending-exception
    /// check as the other keys.
    /// </summary>
    public static PropertyName FileOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_KantarWatermarkConverter_FileOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a fresh native converter and passes it with ownership true to the pointer-taking
    /// constructor, so this wrapper is responsible for deleting it. The pending-exception check
    /// runs after that chained constructor finishes, so a failed native creation surfaces as an
    /// exception from new.
    /// </summary>
    public KantarWatermarkConverter() : this(ModulePINVOKE.new_CodeBookProperty_KantarWatermarkConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native converter whose keys cover sample rate, channel and track counts, duration and
  /// two array settings; lifetime follows the same owned-pointer pattern as the other converters
  /// here.
  /// </summary>
  public class MergeFanInConverter : AudioConverter {
    /// <summary>
    /// Pointer to the native object as this derived type; it is kept apart from the pointer held by
    /// AudioConverter and becomes a zero handle once Dispose has run.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer after the upcast call has converted it to the base type, while
    /// this class keeps the unconverted pointer for its own native calls such as the delete in
    /// Dispose. cMemoryOwn decides whether Dispose deletes the native object; pass false for
    /// pointers that something else will free.
    /// </summary>
    public MergeFanInConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MergeFanInConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument gives a HandleRef with a zero handle, so callers passing this to native code
    /// send a null pointer instead of hitting a NullReferenceException. The HandleRef pairs the
    /// pointer with its wrapper, which keeps the wrapper reachable for the length of a native call.
    /// </summary>
    public static HandleRef getCPtr(MergeFanInConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Safe to call more than once: the second call finds a zero handle and only forwards to the
    /// base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking the instance keeps two concurrent Dispose calls from both seeing a live handle and
      // deleting the same native object twice.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // The ownership flag is cleared before the delete call, so if Dispose runs again, or the
          // delete throws, the object cannot be deleted a second time.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MergeFanInConverter(swigCPtr);
          }
          // Resetting the handle marks this wrapper as released; later Dispose calls skip the
          // delete, and getCPtr hands out a zero handle.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs whether or not this level owned anything, so AudioConverter can clear the base-type
        // pointer it received in the constructor.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Key for the output sample rate setting of this converter; a separate native key from
    /// MixConverter.SampleRate even though the names match.
    /// </summary>
    public static PropertyName SampleRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MergeFanInConverter_SampleRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the channel count setting; distinct from the Channels key of the other converters
    /// because each getter calls its own native function.
    /// </summary>
    public static PropertyName Channels {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MergeFanInConverter_Channels_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the track setting; like every key here it is looked up afresh on each read.
    /// </summary>
    public static PropertyName Tracks {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MergeFanInConverter_Tracks_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the duration setting; a zero native pointer gives null.
    /// </summary>
    public static PropertyName Duration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MergeFanInConverter_Duration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the mix array setting. The key names the setting only; the array contents are
    /// supplied through the property container it is used with.
    /// </summary>
    public static PropertyName MixArray {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MergeFanInConverter_MixArray_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the route array setting, fetched through the same non-owning wrap as MixArray.
    /// </summary>
    public static PropertyName RouteArray {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MergeFanInConverter_RouteArray_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native object through the pointer-taking constructor, then rethrows
    /// any creation failure left pending by the native module.
    /// </summary>
    public MergeFanInConverter() : this(ModulePINVOKE.new_CodeBookProperty_MergeFanInConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native mixing converter whose keys name gain arrays, a matrix, sample rate and
  /// channels; construction, getCPtr and Dispose match MergeFanInConverter.
  /// </summary>
  public class MixConverter : AudioConverter {
    /// <summary>
    /// Derived-type native pointer, held apart from the base pointer and zeroed on Dispose.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes the upcast pointer to AudioConverter and keeps the original here; with cMemoryOwn
    /// false, Dispose clears the handle without deleting the native object.
    /// </summary>
    public MixConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MixConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Gives a zero handle for null so native calls receive a null pointer instead of throwing in
    /// managed code.
    /// </summary>
    public static HandleRef getCPtr(MixConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same locked, idempotent teardown as MergeFanInConverter: delete only while owning, clear the
    /// ownership flag first, then zero the handle and forward to the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MixConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Key for the per-input gain array setting; the returned wrapper does not own its native
    /// object.
    /// </summary>
    public static PropertyName MixGainArray {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MixConverter_MixGainArray_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the mix matrix setting; each read returns a new wrapper around the native key.
    /// </summary>
    public static PropertyName MixMatrix {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MixConverter_MixMatrix_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the output gain array setting, kept distinct from MixGainArray by a separate native
    /// getter.
    /// </summary>
    public static PropertyName MixOutputGainArray {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MixConverter_MixOutputGainArray_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the sample rate setting of this converter, separate from the key of the same name on
    /// MergeFanInConverter.
    /// </summary>
    public static PropertyName SampleRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MixConverter_SampleRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the channel count setting; pending native exceptions are rethrown before the key is
    /// returned.
    /// </summary>
    public static PropertyName Channels {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MixConverter_Channels_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Default construction creates the native object with ownership true, so Dispose on this
    /// instance deletes it.
    /// </summary>
    public MixConverter() : this(ModulePINVOKE.new_CodeBookProperty_MixConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native watermark converter whose keys name license, token, watermark and key settings,
  /// and nests the WatermarkAlgorithm enumeration; lifetime handling matches the other converters.
  /// </summary>
  public class NexGuardAudioWatermarkConverter : AudioConverter {
    /// <summary>
    /// Native pointer typed as this converter, zeroed by Dispose once released.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to AudioConverter; this class keeps the original pointer, which is
    /// what the delete call in Dispose receives.
    /// </summary>
    public NexGuardAudioWatermarkConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_NexGuardAudioWatermarkConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null in, zero handle out, so native callers always get a valid HandleRef.
    /// </summary>
    public static HandleRef getCPtr(NexGuardAudioWatermarkConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes the native object only on the first call and only when owned; the flag is cleared
    /// before the delete, and the base is always given the chance to release its pointer.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_NexGuardAudioWatermarkConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Key for the license path setting; null only if the native getter returns a zero pointer.
    /// </summary>
    public static PropertyName LicensePath {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardAudioWatermarkConverter_LicensePath_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the available tokens setting; a new non-owning wrapper on every read.
    /// </summary>
    public static PropertyName AvailableTokens {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardAudioWatermarkConverter_AvailableTokens_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the watermark setting itself, separate from the key-related settings below.
    /// </summary>
    public static PropertyName Watermark {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardAudioWatermarkConverter_Watermark_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for a single key setting; Keys below is a different native key, not a plural form of
    /// this one.
    /// </summary>
    public static PropertyName Key {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardAudioWatermarkConverter_Key_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the version setting, wrapped without ownership like the others.
    /// </summary>
    public static PropertyName Version {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardAudioWatermarkConverter_Version_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the keys setting, fetched from its own native getter.
    /// </summary>
    public static PropertyName Keys {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardAudioWatermarkConverter_Keys_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the key algorithm setting.
    /// </summary>
    public static PropertyName KeyAlgorithm {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardAudioWatermarkConverter_KeyAlgorithm_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the key name setting; the pending-exception check still runs before returning.
    /// </summary>
    public static PropertyName KeyName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardAudioWatermarkConverter_KeyName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates the native converter and owns it, so disposing this instance frees it.
    /// </summary>
    public NexGuardAudioWatermarkConverter() : this(ModulePINVOKE.new_CodeBookProperty_NexGuardAudioWatermarkConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Member values are explicit and not contiguous, so a range check between the lowest and
    /// highest value does not validate input, and casting an arbitrary int gives an unnamed value
    /// without error. NotDefined is 0, which is the value a default-initialized field of this type
    /// holds.
    /// </summary>
    public enum WatermarkAlgorithm {
      NotDefined = 0,
      G1 = 3,
      G2 = 18,
      NGPRAudio = 50
    }

  }

  public partial class LegacyNielsenWatermarkConverter : AudioConverter {
    /// <summary>
    /// Native pointer as this derived type; AudioConverter holds its own upcast copy.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes the upcast pointer to the base and keeps the original; cMemoryOwn decides whether
    /// Dispose deletes the native object.
    /// </summary>
    public LegacyNielsenWatermarkConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null yields a zero handle, so native code receives a null pointer rather than managed code
    /// throwing.
    /// </summary>
    public static HandleRef getCPtr(LegacyNielsenWatermarkConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Locked teardown that deletes the native object at most once, clearing the ownership flag
    /// before the delete and zeroing the handle before forwarding to AudioConverter.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_LegacyNielsenWatermarkConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Key for the sid setting; every read calls the native getter and wraps the result without
    /// ownership.
    /// </summary>
    public static PropertyName Sid {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_Sid_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the IP address setting; the key holds no address itself, only names where one is
    /// stored.
    /// </summary>
    public static PropertyName IpAddr {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_IpAddr_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the process type setting.
    /// </summary>
    public static PropertyName ProcessType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_ProcessType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the source type setting, distinct from SourceName below.
    /// </summary>
    public static PropertyName SourceType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_SourceType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the encode channels setting; separate from both Channels and DecodeChannelSelected.
    /// </summary>
    public static PropertyName EncodeChannels {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_EncodeChannels_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the sleep time setting; units are not defined here.
    /// </summary>
    public static PropertyName SleepTime {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_SleepTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the duration setting of this converter, separate from MetadataDuration further down.
    /// </summary>
    public static PropertyName Duration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_Duration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the decode channel selection setting.
    /// </summary>
    public static PropertyName DecodeChannelSelected {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_DecodeChannelSelected_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the channel count setting, fetched from this converter's own native getter.
    /// </summary>
    public static PropertyName Channels {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_Channels_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the pack mode setting.
    /// </summary>
    public static PropertyName PackMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_PackMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the source name setting.
    /// </summary>
    public static PropertyName SourceName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_SourceName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the directory setting; the static property name hides System.IO.Directory inside
    /// this class if that namespace is imported.
    /// </summary>
    public static PropertyName Directory {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_Directory_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// First of the metadata keys; each follows the same fetch, null check and pending-exception
    /// rethrow as the setting keys above.
    /// </summary>
    public static PropertyName MetadataAssetId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataAssetId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the asset name metadata field, paired with MetadataAssetId.
    /// </summary>
    public static PropertyName MetadataAssetName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataAssetName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the episode id metadata field.
    /// </summary>
    public static PropertyName MetadataEpisodeId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataEpisodeId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the HD content metadata field.
    /// </summary>
    public static PropertyName MetadataHDContent {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataHDContent_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the application name metadata field.
    /// </summary>
    public static PropertyName MetadataApplicationName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataApplicationName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the application version metadata field.
    /// </summary>
    public static PropertyName MetadataApplicationVersion {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataApplicationVersion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the advertiser name metadata field, paired with MetadataAdvertiserId.
    /// </summary>
    public static PropertyName MetadataAdvertiserName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataAdvertiserName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the advertiser id metadata field.
    /// </summary>
    public static PropertyName MetadataAdvertiserId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataAdvertiserId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the agency name metadata field.
    /// </summary>
    public static PropertyName MetadataAgencyName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataAgencyName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the agency id metadata field.
    /// </summary>
    public static PropertyName MetadataAgencyId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataAgencyId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the brand name metadata field.
    /// </summary>
    public static PropertyName MetadataBrandName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataBrandName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the brand id metadata field.
    /// </summary>
    public static PropertyName MetadataBrandId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataBrandId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the client media name metadata field.
    /// </summary>
    public static PropertyName MetadataClientMediaName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataClientMediaName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the client id metadata field.
    /// </summary>
    public static PropertyName MetadataClientId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataClientId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the commercial distributor metadata field.
    /// </summary>
    public static PropertyName MetadataCommercialDistributor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataCommercialDistributor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the commercial type metadata field.
    /// </summary>
    public static PropertyName MetadataCommercialType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataCommercialType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the duration metadata field, a different native key from the Duration setting.
    /// </summary>
    public static PropertyName MetadataDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the intended use metadata field; last of the metadata keys, with the same non-owning
    /// wrap and pending-exception check.
    /// </summary>
    public static PropertyName MetadataIntendedUse {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNielsenWatermarkConverter_MetadataIntendedUse_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}
}
