/*
 * Wraps native audio converter and decompressor objects as classes nested in CodeBookProperty,
 * each a thin handle over a native pointer reached through ModulePINVOKE. After every native call
 * the code checks SWIGPendingException, so an error recorded on the native side is rethrown as a
 * managed exception right after that call. A wrapper either allocates a new native object it owns,
 * or adopts an existing pointer with an ownership flag given by the caller. Disposal runs from the
 * most derived class upward, with each level releasing its own pointer before calling
 * base.Dispose. Static PropertyName getters return native property keys that the wrapper borrows
 * but does not own.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  public partial class NielsenWatermarkConverter : CodeBookProperty.AudioConverter {
    /// <summary>
    /// Reads the native key and wraps it with cMemoryOwn false, so disposing the returned
    /// PropertyName never deletes the native object. A zero pointer becomes null instead of a
    /// wrapper over address zero. The pending-exception check runs after the wrapper is built, so a
    /// native error throws and ret is discarded. Every read creates a new PropertyName object, so
    /// compare keys by value, not by reference.
    /// </summary>
    public static PropertyName IntendedUse { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_IntendedUse_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// The primary and secondary language keys come from two separate native getters and are read
    /// the same way as IntendedUse.
    /// </summary>
    public static PropertyName LanguageTypePrimary { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_LanguageTypePrimary_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName LanguageTypeSecondary { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_LanguageTypeSecondary_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Like the other static keys, this getter needs no converter instance, because the native
    /// getter takes no object pointer.
    /// </summary>
    public static PropertyName FileSize { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_FileSize_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName LastTimeStamp { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_LastTimeStamp_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName FirstTimeStamp { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_FirstTimeStamp_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName StartingTic { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_StartingTic_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName CommId { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_CommId_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName SleepTime { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_SleepTime_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// C# runs the chained this(...) call before this body, so the native object is already created
    /// and adopted, with ownership true, before the pending check. A native failure therefore
    /// throws out of the constructor rather than returning a wrapper.
    /// </summary>
    public NielsenWatermarkConverter()
        : this(ModulePINVOKE.new_CodeBookProperty_NielsenWatermarkConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// No member has an explicit value, so values count from zero in declaration order:
    /// DISABLE_WATERMARKING is 0, ENABLE_CBET is 4 and ENABLE_NAES_II_VI_CBET is 6. Inserting or
    /// reordering members shifts every later value.
    /// </summary>
    public
          enum ActiveWatermarkProcess_t {
      DISABLE_WATERMARKING,
      ENABLE_NAES_II,
      ENABLE_NAES_VI,
      ENABLE_BOTH_PROCESSES,
      ENABLE_CBET,
      ENABLE_NAES_VI_CBET,
      ENABLE_NAES_II_VI_CBET
    }

    /// <summary>
    /// AuthenticatorParamsUndefined is 2. Because it is last, adding a member before it changes its
    /// number.
    /// </summary>
    public
          enum AuthenticatorParam_t {
      CheckDigitAuthenticator,
      SidTicAuthenticator,
      AuthenticatorParamsUndefined
    }

    /// <summary>
    /// default(BreakoutType_t) is BREAKOUT_RESERVED (0), not BREAKOUT_UNDEFINED (4), so an unset
    /// field of this type reads as reserved.
    /// </summary>
    public
          enum BreakoutType_t {
      BREAKOUT_RESERVED,
      VOD_BREAKOUT,
      INTERNET_BREAKOUT,
      MOBILE_BREAKOUT,
      BREAKOUT_UNDEFINED
    }

    /// <summary>
    /// PROGRAM_CONTENT is 0 and FINAL_DISTRIBUTOR is 1.
    /// </summary>
    public
          enum DistributionType_t {
      PROGRAM_CONTENT,
      FINAL_DISTRIBUTOR
    }

    /// <summary>
    /// WATERMARK_REFRAIN is 0, so an uninitialized InsertionMode_t field means refrain, not insert.
    /// </summary>
    public
          enum InsertionMode_t {
      WATERMARK_REFRAIN,
      WATERMARK_INSERT
    }

    /// <summary>
    /// RTVOD_C3_WATERMARKING is 0 and RTVOD_C7_WATERMARKING is 1.
    /// </summary>
    public
          enum RtVodWatermarkType_t {
      RTVOD_C3_WATERMARKING,
      RTVOD_C7_WATERMARKING
    }

    /// <summary>
    /// TIMESOURCE_MANUAL is 0, so it is the default value of this type.
    /// </summary>
    public
          enum TimeSource_t {
      TIMESOURCE_MANUAL,
      TIMESOURCE_LTC,
      TIMESOURCE_NTP
    }

    /// <summary>
    /// Values run from INSERTER_TIC at 0 to INSERTER_USER_CLOCK_TIME at 4, in declaration order.
    /// </summary>
    public
          enum TimecodeType_t {
      INSERTER_TIC,
      INSERTER_CLOCK_ALWAYS,
      INSERTER_SERVICE_BREAKOUT,
      INSERTER_CLOCK_STARTING_TIME,
      INSERTER_USER_CLOCK_TIME
    }

    /// <summary>
    /// APP_LINEAR_WATERMARK is 0 and APP_COMMID_WATERMARK is 5.
    /// </summary>
    public
          enum WatermarkApplicationType_t {
      APP_LINEAR_WATERMARK,
      APP_VOD_WATERMARK,
      APP_CC_WATERMARK,
      APP_FD_WATERMARK,
      APP_RTVOD_WATERMARK,
      APP_COMMID_WATERMARK
    }

    /// <summary>
    /// WATERMARK_TYPE_UNDEFINED is 5. The default value, 0, is NAES2_WATERMARK, not the undefined
    /// member.
    /// </summary>
    public
          enum WatermarkProcessType_t {
      NAES2_WATERMARK,
      NAES2_HF_WATERMARK,
      NAES6_WATERMARK,
      CBET_WATERMARK,
      NIELSEN_WATERMARK_ENGINE,
      WATERMARK_TYPE_UNDEFINED
    }

    /// <summary>
    /// WATERMARK_TAM is 0, WATERMARK_COMMERCIAL is 1 and WATERMARK_SERVICE_BREAKOUT is 2.
    /// </summary>
    public
          enum WatermarkSourceType_t {
      WATERMARK_TAM,
      WATERMARK_COMMERCIAL,
      WATERMARK_SERVICE_BREAKOUT
    }
  }

  /// <summary>
  /// Keeps its own pointer to the native object while the AudioConverter base keeps the upcast
  /// pointer. Each level of the hierarchy therefore holds a pointer of its own type.
  /// </summary>
  public class NonPcmAes3Converter : CodeBookProperty.AudioConverter {
    /// <summary>
    /// The HandleRef ties this wrapper to the native pointer, so the garbage collector keeps the
    /// wrapper alive for the length of any interop call that uses it. Dispose resets it to zero.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base is given the result of the native upcast call rather than cPtr itself, while this
    /// class stores cPtr unchanged. cMemoryOwn passes through and decides whether Dispose deletes
    /// the native object: true for objects this wrapper created, false for borrowed ones.
    /// </summary>
    public NonPcmAes3Converter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_NonPcmAes3Converter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument maps to a zero handle, so native code receives a null pointer instead of the
    /// call throwing NullReferenceException. A disposed wrapper also yields a zero handle.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.NonPcmAes3Converter obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock serializes concurrent Dispose calls on one wrapper, so the native delete cannot run
    /// twice. A zero handle means this level is already released, so the block is skipped.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // swigCMemOwn is not declared here and is the inherited ownership flag. Clearing it
          // before the delete means any later Dispose level sees the object as no longer owned.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_NonPcmAes3Converter(swigCPtr);
          }
          // Zeroing the handle makes a repeated Dispose skip this block and makes getCPtr return a
          // null pointer afterwards.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // This call sits outside the if, so base levels still run their cleanup even when this
        // level's handle was already zero.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a new native converter. It is deleted when Dispose runs.
    /// </summary>
    public NonPcmAes3Converter()
        : this(ModulePINVOKE.new_CodeBookProperty_NonPcmAes3Converter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Follows the same pointer, ownership and disposal scheme as NonPcmAes3Converter, with its own
  /// native upcast, delete and new functions.
  /// </summary>
  public class Smpte337Converter : CodeBookProperty.AudioConverter {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base stores the upcast pointer and this wrapper stores cPtr, so both levels refer to the
    /// same native object through pointers of their own types.
    /// </summary>
    public Smpte337Converter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_Smpte337Converter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.Smpte337Converter obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through delete_CodeBookProperty_Smpte337Converter only if ownership is still set,
    /// then hands off to AudioConverter.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_Smpte337Converter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Passes true, so this wrapper owns the new native object.
    /// </summary>
    public Smpte337Converter()
        : this(ModulePINVOKE.new_CodeBookProperty_Smpte337Converter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Same wrapper layout as the other converters, derived from AudioConverter.
  /// </summary>
  public class OverlayConverter : CodeBookProperty.AudioConverter {
    private HandleRef swigCPtr;

    public OverlayConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_OverlayConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.OverlayConverter obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Ownership is cleared before the native delete, so the base Dispose that follows finds
    /// nothing left to delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_OverlayConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The pending-exception check turns a native construction failure into a managed exception.
    /// </summary>
    public OverlayConverter()
        : this(ModulePINVOKE.new_CodeBookProperty_OverlayConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Besides the usual handle and ownership members, exposes six static property keys read from
  /// native getters.
  /// </summary>
  public class PreviewConverter : CodeBookProperty.AudioConverter {
    private HandleRef swigCPtr;

    public PreviewConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_PreviewConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.PreviewConverter obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Releases the native object through the PreviewConverter-specific delete before the
    /// AudioConverter level runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_PreviewConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Variants, Channels, Language, MeterAudio, SumSquares and MaxSquare are all borrowed keys
    /// built the same way as IntendedUse, with null for a zero pointer.
    /// </summary>
    public static PropertyName Variants { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PreviewConverter_Variants_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName Channels { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PreviewConverter_Channels_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName Language { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PreviewConverter_Language_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName MeterAudio { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PreviewConverter_MeterAudio_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// SumSquares and MaxSquare are separate native keys, each read through its own getter.
    /// </summary>
    public static PropertyName SumSquares { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PreviewConverter_SumSquares_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName MaxSquare { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PreviewConverter_MaxSquare_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Owns the native object it creates.
    /// </summary>
    public PreviewConverter()
        : this(ModulePINVOKE.new_CodeBookProperty_PreviewConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Converter wrapper with a single static key, SampleRate.
  /// </summary>
  public class SampleRateConverter : CodeBookProperty.AudioConverter {
    private HandleRef swigCPtr;

    public SampleRateConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SampleRateConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.SampleRateConverter obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same ordered release: check the handle, delete if owned, zero the handle, then dispose the
    /// base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SampleRateConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns a non-owning PropertyName, or null when the native getter returns a zero pointer.
    /// </summary>
    public static PropertyName SampleRate { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SampleRateConverter_SampleRate_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Creates an owned native SampleRateConverter.
    /// </summary>
    public SampleRateConverter()
        : this(ModulePINVOKE.new_CodeBookProperty_SampleRateConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Derives from AudioFilter rather than AudioConverter and is the base for every decompressor
  /// class that follows, so its Dispose runs in the middle of their disposal chain.
  /// </summary>
  public class AudioDecompressor : CodeBookProperty.AudioFilter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Takes the pointer already upcast by a derived class, or a raw one when created directly, and
    /// upcasts it once more for AudioFilter.
    /// </summary>
    public AudioDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.AudioDecompressor obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// When called from a derived decompressor, the flag has already been cleared, so this level
    /// only zeroes its handle and continues to AudioFilter.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Static key shared by all decompressor subclasses through inheritance and read without an
    /// instance.
    /// </summary>
    public static PropertyName DropExcludedOutputSamples { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioDecompressor_DropExcludedOutputSamples_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Used when a plain AudioDecompressor is wanted; the wrapper owns the object.
    /// </summary>
    public AudioDecompressor()
        : this(ModulePINVOKE.new_CodeBookProperty_AudioDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Three-level chain: AacDecompressor, then AudioDecompressor, then AudioFilter, each holding its
  /// own upcast pointer to one native object.
  /// </summary>
  public class AacDecompressor : CodeBookProperty.AudioDecompressor {
    private HandleRef swigCPtr;

    /// <summary>
    /// Upcasts to the AudioDecompressor pointer, which that constructor upcasts again for
    /// AudioFilter.
    /// </summary>
    public AacDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AacDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.AacDecompressor obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Tracing an owned instance: the flag is true, so it is cleared and
    /// delete_CodeBookProperty_AacDecompressor runs, then the handle is zeroed.
    /// AudioDecompressor.Dispose then finds its handle non-zero but the flag false, so it only
    /// zeroes its handle. Because neither class declares swigCMemOwn, both read the same inherited
    /// flag, and the native delete runs once, at the most derived level.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AacDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a native AacDecompressor.
    /// </summary>
    public AacDecompressor()
        : this(ModulePINVOKE.new_CodeBookProperty_AacDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Decompressor wrapper with no properties of its own; inherits DropExcludedOutputSamples from
  /// AudioDecompressor.
  /// </summary>
  public class Ac3Decompressor : CodeBookProperty.AudioDecompressor {
    private HandleRef swigCPtr;

    public Ac3Decompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_Ac3Decompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.Ac3Decompressor obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the Ac3-specific function only while ownership is held, then continues up
    /// the chain.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_Ac3Decompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owning constructor; a native failure surfaces as the retrieved pending exception.
    /// </summary>
    public Ac3Decompressor()
        : this(ModulePINVOKE.new_CodeBookProperty_Ac3Decompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public class Ac4Decompressor : CodeBookProperty.AudioDecompressor {
    /// <summary>
    /// DrcSetting_None is 0, DrcSetting_HomeTheater is 1 and DrcSetting_FlatPanel is 2.
    /// </summary>
    public enum DrcSettingType {
      DrcSetting_None,
      DrcSetting_HomeTheater,
      DrcSetting_FlatPanel
    }

    /// <summary>
    /// Counted from zero in declaration order: SpeakerConfiguration_5_1_4 is 0 and
    /// SpeakerConfiguration_Stereo is 3.
    /// </summary>
    public enum SpeakerConfigurationType {
      SpeakerConfiguration_5_1_4,
      SpeakerConfiguration_5_1_2,
      SpeakerConfiguration_5_1,
      SpeakerConfiguration_Stereo
    }
    /// <summary>
    /// Pointer to the native object as this class's type, kept separately from the upcast pointers
    /// held by the base levels.
    /// </summary>
    private HandleRef swigCPtr;

    public Ac4Decompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_Ac4Decompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.Ac4Decompressor obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same release order as the other decompressors, using the Ac4-specific delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_Ac4Decompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// SpeakerConfiguration and DrcSetting are property keys, returned as non-owning PropertyName
    /// wrappers or null. The nested enums above are plain integers and are not converted here.
    /// </summary>
    public static PropertyName SpeakerConfiguration { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Decompressor_SpeakerConfiguration_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName DrcSetting { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Decompressor_DrcSetting_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// PresentationIndex and DialogEnhancementGain come from two further native getters, each
    /// followed by the pending-exception check.
    /// </summary>
    public static PropertyName PresentationIndex { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Decompressor_PresentationIndex_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName DialogEnhancementGain { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Decompressor_DialogEnhancementGain_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Allocates and owns a native Ac4Decompressor.
    /// </summary>
    public Ac4Decompressor()
        : this(ModulePINVOKE.new_CodeBookProperty_Ac4Decompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Wrapper with no properties of its own, following the same handle scheme as the other
  /// decompressors.
  /// </summary>
  public class AdpcmDecompressor : CodeBookProperty.AudioDecompressor {
    private HandleRef swigCPtr;

    public AdpcmDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AdpcmDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.AdpcmDecompressor obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Clears ownership before deleting, so AudioDecompressor.Dispose does not delete the object a
    /// second time.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AdpcmDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owning constructor over new_CodeBookProperty_AdpcmDecompressor.
    /// </summary>
    public AdpcmDecompressor()
        : this(ModulePINVOKE.new_CodeBookProperty_AdpcmDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Same layering as AdpcmDecompressor, but with separate native upcast, new and delete functions.
  /// </summary>
  public class AppleImaAdpcmDecompressor : CodeBookProperty.AudioDecompressor {
    private HandleRef swigCPtr;

    public AppleImaAdpcmDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AppleImaAdpcmDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.AppleImaAdpcmDecompressor obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// A second Dispose call finds a zero handle and goes straight to the base Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AppleImaAdpcmDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates an owned native object; the pending check runs after the chained constructor.
    /// </summary>
    public AppleImaAdpcmDecompressor()
        : this(ModulePINVOKE.new_CodeBookProperty_AppleImaAdpcmDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Another decompressor wrapper with the same ownership and disposal rules.
  /// </summary>
  public class AppleLosslessDecompressor : CodeBookProperty.AudioDecompressor {
    private HandleRef swigCPtr;

    public AppleLosslessDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AppleLosslessDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.AppleLosslessDecompressor obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock keeps the ownership test and the native delete together, so two threads cannot both
    /// delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AppleLosslessDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The wrapper owns the native object it creates.
    /// </summary>
    public AppleLosslessDecompressor()
        : this(ModulePINVOKE.new_CodeBookProperty_AppleLosslessDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public partial class CoreAudioDecompressor : CodeBookProperty.AudioDecompressor {
    /// <summary>
    /// Holds this level's native pointer until Dispose zeroes it.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Adopts an existing pointer, with cMemoryOwn deciding whether Dispose deletes it; the upcast
    /// pointer goes to AudioDecompressor.
    /// </summary>
    public CoreAudioDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_CoreAudioDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for null or disposed instances.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.CoreAudioDecompressor obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through delete_CodeBookProperty_CoreAudioDecompressor only while this wrapper still
    /// holds ownership, then disposes the AudioDecompressor level.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_CoreAudioDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
  }

}

}
