/*
 * Wraps a set of native audio decompressor objects as nested classes of CodeBookProperty, each
 * deriving from AudioDecompressor and reaching native code only through ModulePINVOKE. Each
 * wrapper holds a handle to one native object. The public constructor creates that object and
 * marks the wrapper as its owner, while the pointer-taking constructor adopts an existing pointer
 * and hands an upcast copy of it to the base class. Dispose frees the native object only while the
 * wrapper still owns it, then clears the handle and lets the base class finish. Static properties
 * return PropertyName objects fetched from native code, nested enums list named integer values,
 * and after each native call a pending native error is rethrown as a .NET exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public partial class CodeBookProperty : IDisposable {
  public partial class CoreAudioDecompressor : AudioDecompressor {
    /// <summary>
    /// Creates a native object through ModulePINVOKE and passes true as the ownership flag, so
    /// disposing this wrapper is what frees it. A native error raised during creation is rethrown
    /// here, after the delegated constructor has run, so the caller gets an exception from new
    /// instead of a wrapper.
    /// </summary>
    public CoreAudioDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_CoreAudioDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Wrapper following the same lifetime scheme as its siblings in this file, adding two static
  /// PropertyName getters.
  /// </summary>
  public class DolbyEDecompressor : AudioDecompressor {
    /// <summary>
    /// Pointer to the native object exactly as passed to the constructor, paired with this wrapper
    /// so the runtime keeps the wrapper alive for the length of any native call that takes the
    /// HandleRef. Dispose resets it to a zero handle, which is how later calls see that the object
    /// is gone.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Adopts an existing native pointer: the base class receives the pointer converted by the
    /// upcast call, while this class keeps the unconverted one. cMemoryOwn decides whether Dispose
    /// deletes the native object; pass false for a pointer that something else frees.
    /// </summary>
    public DolbyEDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DolbyEDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Gives native calls the handle of obj; a null obj maps to a handle holding IntPtr.Zero
    /// instead of throwing, so null reaches native code as a null pointer.
    /// </summary>
    public static HandleRef getCPtr(DolbyEDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on the instance so two threads cannot both pass the zero-handle check and
    /// delete the same native object. The ownership flag is cleared before the delete call, and the
    /// handle is zeroed whether or not this wrapper owned it, so a second call skips straight to
    /// base.Dispose. The base call comes last, after this class has released its own pointer.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DolbyEDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Calls native code on every read and wraps the result in a new PropertyName; nothing is
    /// cached. False is passed as the second constructor argument, the same ownership flag these
    /// decompressor constructors take, so the returned wrapper is marked as not owning the native
    /// object. A zero pointer yields null.
    /// </summary>
    public static PropertyName ProgramConfiguration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDecompressor_ProgramConfiguration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // Checked after the wrapper is built: if native code flagged an error, that error is
        // thrown and the wrapper just created is dropped without being returned.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as ProgramConfiguration with its own native getter; null here means native code
    /// returned a zero pointer.
    /// </summary>
    public static PropertyName ReorderOutputChannels {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyEDecompressor_ReorderOutputChannels_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a fresh native object; the error check follows the delegated constructor,
    /// so a failed creation surfaces as an exception from new.
    /// </summary>
    public DolbyEDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_DolbyEDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Wrapper with the shared handle and disposal scheme, exposing three static PropertyName getters
  /// whose names begin with Drc.
  /// </summary>
  public class Ec3Decompressor : AudioDecompressor {
    private HandleRef swigCPtr;

    public Ec3Decompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_Ec3Decompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Ec3Decompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same order as the other Dispose methods: clear ownership, delete, zero the handle, then call
    /// base.Dispose, all under the instance lock; only the native delete function is specific to
    /// this class.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_Ec3Decompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read crosses into native code and returns a new non-owning PropertyName wrapper, or
    /// null for a zero pointer.
    /// </summary>
    public static PropertyName DrcMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Decompressor_DrcMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DrcBoost {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Decompressor_DrcBoost_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last of the three Drc getters; like the other two, it throws if a native error is pending,
    /// even though a wrapper was already built.
    /// </summary>
    public static PropertyName DrcCut {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3Decompressor_DrcCut_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public Ec3Decompressor() : this(ModulePINVOKE.new_CodeBookProperty_Ec3Decompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Wrapper exposing two static PropertyName getters and two nested enums whose names match those
  /// getters.
  /// </summary>
  public class Ec3JocDecompressor : AudioDecompressor {
    private HandleRef swigCPtr;

    public Ec3JocDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_Ec3JocDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Ec3JocDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The handle check makes repeated Dispose calls harmless for this class's pointer, since only
    /// the first call with a non-zero handle reaches the delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_Ec3JocDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Reads a native PropertyName on each access; a zero pointer becomes null rather than an empty
    /// wrapper.
    /// </summary>
    public static PropertyName ChannelConfiguration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocDecompressor_ChannelConfiguration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CompressionMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ec3JocDecompressor_CompressionMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public Ec3JocDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_Ec3JocDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Values run consecutively from 0 to 7. The last member is written as ChannelConfig_7_1_4 + 1,
    /// which evaluates to 6 + 1 = 7, as its trailing comment states.
    /// </summary>
    public enum ChannelConfigurationType {
      ChannelConfig_2_0 = 0x00000000, //0x00000000
      ChannelConfig_5_1 = 0x00000001, //0x00000001
      ChannelConfig_7_1 = 0x00000002, //0x00000002
      ChannelConfig_5_1_2 = 0x00000003, //0x00000003	
      ChannelConfig_5_1_4 = 0x00000004, //0x00000004
      ChannelConfig_7_1_2 = 0x00000005, //0x00000005
      ChannelConfig_7_1_4 = 0x00000006, //0x00000006
      ChannelConfig_9_1_6 = (ChannelConfig_7_1_4 + 1) //0x00000007
    }

    /// <summary>
    /// Three consecutive values starting at 0.
    /// </summary>
    public enum CompressionModeType {
      CompressionMode_Line = 0,
      CompressionMode_RF = 1,
      CompressionMode_None = 2
    }
  }
  /// <summary>
  /// Wrapper with lifetime members only: its two constructors, getCPtr and Dispose, and no property
  /// getters.
  /// </summary>
  public class FlacDecompressor : AudioDecompressor {
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast call converts cPtr for the base class before this body runs, so the base is set
    /// up first and this class's own handle is stored afterwards.
    /// </summary>
    public FlacDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_FlacDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(FlacDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_FlacDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owning constructor; if native creation reports an error, the exception is thrown after both
    /// handles have already been stored.
    /// </summary>
    public FlacDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_FlacDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
  /// <summary>
  /// Wrapper with six static PropertyName getters and one nested EffectType enum.
  /// </summary>
  public class FraunhoferMpegHDecompressor : AudioDecompressor {
    private HandleRef swigCPtr;

    public FraunhoferMpegHDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_FraunhoferMpegHDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(FraunhoferMpegHDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The instance lock covers the base call too, so the whole teardown for this object runs as
    /// one step with respect to other callers locking the same instance.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_FraunhoferMpegHDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Effect_Off is -1, below Effect_None at 0; code that uses these values as a non-negative
    /// index or range has to allow for that member. The remaining members run from 0 to 6.
    /// </summary>
    public enum EffectType {
      Effect_Off = -1,
      Effect_None = 0,
      Effect_LateNight = 1,
      Effect_NoisyEnvironment = 2,
      Effect_LimitedPlaybackRange = 3,
      Effect_LowPlaybackLevel = 4,
      Effect_DialogEnhancement = 5,
      Effect_GeneralCompression = 6
    }

    /// <summary>
    /// First of the six getters; each one calls its own native function and applies the same null
    /// and pending-error handling.
    /// </summary>
    public static PropertyName CicpIndex {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHDecompressor_CicpIndex_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TargetReferenceLevel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHDecompressor_TargetReferenceLevel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Effect {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHDecompressor_Effect_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BoostFactor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHDecompressor_BoostFactor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AttenuationFactor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHDecompressor_AttenuationFactor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last of the six getters; like the others, it returns null when native code hands back a zero
    /// pointer and throws when a native error is pending.
    /// </summary>
    public static PropertyName AlbumMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferMpegHDecompressor_AlbumMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a fresh native object, rethrowing any native error raised during creation.
    /// </summary>
    public FraunhoferMpegHDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_FraunhoferMpegHDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
  /// <summary>
  /// Lifetime-only wrapper; its constructors and Dispose differ from the others only in which
  /// ModulePINVOKE functions they call.
  /// </summary>
  public class G711Decompressor : AudioDecompressor {
    private HandleRef swigCPtr;

    public G711Decompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_G711Decompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero handle, matching every other getCPtr in this file.
    /// </summary>
    public static HandleRef getCPtr(G711Decompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_G711Decompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public G711Decompressor() : this(ModulePINVOKE.new_CodeBookProperty_G711Decompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
  /// <summary>
  /// Another lifetime-only wrapper, with the same ownership rules: it deletes the native object on
  /// Dispose only if it was created through the parameterless constructor or adopted with
  /// cMemoryOwn true.
  /// </summary>
  public class G726Decompressor : AudioDecompressor {
    private HandleRef swigCPtr;

    public G726Decompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_G726Decompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(G726Decompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_G726Decompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public G726Decompressor() : this(ModulePINVOKE.new_CodeBookProperty_G726Decompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
  /// <summary>
  /// Lifetime-only wrapper; getCPtr on a disposed instance returns its zeroed handle, not the
  /// original pointer.
  /// </summary>
  public class GsmDecompressor : AudioDecompressor {
    private HandleRef swigCPtr;

    public GsmDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_GsmDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(GsmDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_GsmDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public GsmDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_GsmDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
  /// <summary>
  /// Lifetime-only wrapper; after Dispose its handle is zero, so passing it to native code passes a
  /// null pointer.
  /// </summary>
  public class IabDecompressor : AudioDecompressor {
    private HandleRef swigCPtr;

    public IabDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_IabDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(IabDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_IabDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public IabDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_IabDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
  /// <summary>
  /// Lifetime-only wrapper following the same create, upcast and delete sequence as its siblings.
  /// </summary>
  public class ImaAdpcmDecompressor : AudioDecompressor {
    private HandleRef swigCPtr;

    public ImaAdpcmDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_ImaAdpcmDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ImaAdpcmDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_ImaAdpcmDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public ImaAdpcmDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_ImaAdpcmDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
  /// <summary>
  /// The largest wrapper here: fifteen static PropertyName getters followed by five nested enums.
  /// </summary>
  public class LegacyAc4Decompressor : AudioDecompressor {
    private HandleRef swigCPtr;

    /// <summary>
    /// Adopting constructor; with cMemoryOwn false, Dispose only zeroes the handle and never calls
    /// the native delete.
    /// </summary>
    public LegacyAc4Decompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(LegacyAc4Decompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_LegacyAc4Decompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName AudioDecodingSelection {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_AudioDecodingSelection_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BandwidthMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_BandwidthMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Has the same name as the getter in Ec3JocDecompressor but calls a separate native function;
    /// each is reached through its own class name.
    /// </summary>
    public static PropertyName ChannelConfiguration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_ChannelConfiguration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TargetReferenceLevel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_TargetReferenceLevel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DialogEnhancementPreference {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_DialogEnhancementPreference_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ForceAJocCoreDecode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_ForceAJocCoreDecode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MainAssociateMixingPreference {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_MainAssociateMixingPreference_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableDrc {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_EnableDrc_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableLimiter {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_EnableLimiter_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every getter here, this builds a new non-owning wrapper on each read, so callers that
    /// need the same name repeatedly can keep the returned object instead of reading again.
    /// </summary>
    public static PropertyName EnableLoudnessPreservingDialogEnhancement {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_EnableLoudnessPreservingDialogEnhancement_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ComplexityLevel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_ComplexityLevel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableDap {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_EnableDap_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IntelligentEqStrength {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_IntelligentEqStrength_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IntelligentEqProfile {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_IntelligentEqProfile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last of the fifteen getters; null and pending-error handling match the rest.
    /// </summary>
    public static PropertyName DrcTargetReferenceLevel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyAc4Decompressor_DrcTargetReferenceLevel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a fresh native object; the pending-error check runs only after the handle
    /// is stored.
    /// </summary>
    public LegacyAc4Decompressor() : this(ModulePINVOKE.new_CodeBookProperty_LegacyAc4Decompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// All is 1, Main is written as All + 15 and so equals 16, and Associate is Main + 1, or 17. No
    /// member of this enum uses the values from 2 to 15.
    /// </summary>
    public enum AudioDecodingType {
      All = 1,
      Main = (All + 15),
      Associate = (Main + 1)
    }

    /// <summary>
    /// Two values, 0 and 1.
    /// </summary>
    public enum BandwidthModeType {
      Bandwidth_18K_All_FrameRates = 0x0000,
      Bandwidth_20K_All_FrameRates = 0x0001
    }

    /// <summary>
    /// Two runs of values: ChannelConfig_LO_RO starts at 0x200 and the next two members each add
    /// one, giving 0x201 and 0x202. ChannelConfig_3_2_1 restarts at 0x600, and each following
    /// member adds 0x200, giving 0x800 and then 0xA00. C# allows the comma after the last member.
    /// </summary>
    public enum ChannelConfigurationType {
      ChannelConfig_LO_RO = 0x200, //0x200
      ChannelConfig_LT_RT = (ChannelConfig_LO_RO + 1), //0x201
      ChannelConfig_LT_RT_PLII = (ChannelConfig_LT_RT + 1), //0x202
      ChannelConfig_3_2_1 = 0x600, //0x600
      ChannelConfig_3_2_1_2 = (ChannelConfig_3_2_1 + 0x200), //0x800
      ChannelConfig_3_2_1_4 = (ChannelConfig_3_2_1_2 + 0x200), //0xA00
    }

    /// <summary>
    /// Each member after Complexity_5_1 adds 0x200: 0x6FF + 0x200 = 0x8FF for Complexity_5_1_2, and
    /// 0x8FF + 0x200 = 0xAFF for Complexity_5_1_4, matching its trailing comment. Every value ends
    /// in 0xFF.
    /// </summary>
    public enum ComplexityLevelType {
      Complexity_2_0 = 0x2ff,
      Complexity_5_1 = 0x6ff,
      Complexity_5_1_2 = (Complexity_5_1 + 0x200),
      Complexity_5_1_4 = (Complexity_5_1_2 + 0x200) //0xAFF
    }

    /// <summary>
    /// Four consecutive values from 0 to 3.
    /// </summary>
    public enum InteligentEqProfileType {
      IEQ_Disabled = 0x0000,
      IEQ_Mode_1 = 0x0001,
      IEQ_Mode_2 = 0x0002,
      IEQ_Mode_3 = 0x0003
    }

  }
  public partial class MediaFoundationAudioDecompressor : AudioDecompressor {
    /// <summary>
    /// Holds the handle to this class's native object, kept separate from the pointer the base
    /// class receives, in the same way as the other wrappers in this file.
    /// </summary>
    private HandleRef swigCPtr;
  }
}
}
