/*
 * Wraps native video analyzers as managed classes nested in CodeBookProperty, and each one derives
 * from VideoAnalyzer. A wrapper is built in one of two ways: from an existing native pointer plus
 * an ownership flag, or by a parameterless constructor that asks ModulePINVOKE to allocate a new
 * native object and takes ownership of it. The wrappers that declare swigCPtr keep their own typed
 * pointer beside the upcast pointer handed to the base class. Their Dispose deletes the native
 * object only when the wrapper owns it, then defers to the base class. The static properties fetch
 * PropertyName handles from native code, and each getter and parameterless constructor checks
 * SWIGPendingException so that a native error is thrown as a managed exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  /// <summary>
  /// Managed handle on a native letterbox analyzer. Its static keys cover margins, a blackness
  /// threshold and a minimum height, suggested crop values, and detection flags named after aspect
  /// ratios.
  /// </summary>
  public class LetterboxDetectionAnalyzer : VideoAnalyzer {
    /// <summary>
    /// This is the native pointer typed as this class, kept apart from the upcast pointer held by
    /// the base class. HandleRef pairs it with this wrapper so the wrapper stays reachable during
    /// any P/Invoke call that receives it.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Adopts an existing native object. The base class receives the pointer converted by
    /// SWIGUpcast to its VideoAnalyzer view, while this class keeps the original. cMemoryOwn
    /// decides whether Dispose may delete the native object, so pass false for objects whose
    /// lifetime is managed elsewhere in native code.
    /// </summary>
    public LetterboxDetectionAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      // This assignment runs only after the base constructor has finished, so any base code that
      // runs during construction still sees the default HandleRef with a zero handle.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Gives P/Invoke calls the native pointer for a wrapper. A null wrapper maps to a zero handle
    /// instead of throwing, so native code receives a null pointer.
    /// </summary>
    public static HandleRef getCPtr(LetterboxDetectionAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Releases the native object at most once, locking on the wrapper so that concurrent calls
    /// cannot both pass the checks. Worked example: the first call sees a non-zero handle, clears
    /// swigCMemOwn if it was set, deletes the object and zeroes the handle. A second call finds the
    /// handle is zero and goes straight to base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // A non-owning wrapper skips the delete but still zeroes its handle, so it stops
          // pointing at memory that native code may free.
          if (swigCMemOwn) {
            // The flag is cleared before the delete, so even if the delete throws, a later call
            // sees false and does not try to delete again.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_LetterboxDetectionAnalyzer(swigCPtr);
          }
          // After this reset, getCPtr returns a zero handle for the disposed wrapper.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // This runs on every call, whether or not this class released anything, so the base
        // class's Dispose is always reached.
        base.Dispose(disposing);
      }
    }

  /// <summary>
  /// Calls the native getter and wraps a non-zero pointer in a PropertyName with ownership false,
  /// so the wrapper never deletes the native key. A zero pointer yields null rather than a wrapper.
  /// </summary>
  public static PropertyName BlacknessThreshold { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_BlacknessThreshold_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      // The check comes after the native call and before the return, so an error recorded by
      // native code is thrown here instead of returning a possibly null key.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Follows the same pattern as BlacknessThreshold. Each read makes a fresh native call and builds
  /// a new non-owning PropertyName, so two non-null reads return distinct wrapper objects.
  /// </summary>
  public static PropertyName MinimumHeight { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_MinimumHeight_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This TopMargin does not clash with the TopMargin on the other analyzers, because each is a
  /// static member of its own nested class and calls its own native getter.
  /// </summary>
  public static PropertyName TopMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_TopMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Reading a static key needs no analyzer instance, so it does not depend on whether any instance
  /// exists or has been disposed.
  /// </summary>
  public static PropertyName BottomMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_BottomMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Follows the same rules as the other keys: null when native code returns zero, and an exception
  /// when native code has one pending.
  /// </summary>
  public static PropertyName LetterboxMinimumMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_LetterboxMinimumMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// SuggestedCropTop and SuggestedCropBottom form the crop pair. Each is fetched separately, so a
  /// caller needing both makes two native calls.
  /// </summary>
  public static PropertyName SuggestedCropTop { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_SuggestedCropTop_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SuggestedCropBottom { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_SuggestedCropBottom_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// LetterboxDetected and the five ratio-specific keys below it follow the same null-on-zero and
  /// pending-exception rules.
  /// </summary>
  public static PropertyName LetterboxDetected { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_LetterboxDetected_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like each detection key, this creates its PropertyName only after the native call succeeds.
  /// </summary>
  public static PropertyName Letterbox1x1Detected { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_Letterbox1x1Detected_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Letterbox4x3Detected { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_Letterbox4x3Detected_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Letterbox14x9Detected { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_Letterbox14x9Detected_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Letterbox16x9Detected { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_Letterbox16x9Detected_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Letterbox239x1Detected { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LetterboxDetectionAnalyzer_Letterbox239x1Detected_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

    /// <summary>
    /// Allocates a fresh native analyzer and owns it, because true is passed, so Dispose deletes
    /// it. The pending-exception check sits in the body because a constructor initializer must
    /// finish before the body runs; by then the returned pointer is already wrapped.
    /// </summary>
    public LetterboxDetectionAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_LetterboxDetectionAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class MacroblockDetectionAnalyzer : VideoAnalyzer {
    /// <summary>
    /// Uses the same pointer and disposal scheme as LetterboxDetectionAnalyzer. This partial class
    /// exposes only the left, right and top margin keys here.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Takes the same arguments as the other adopting constructors; the base class receives the
    /// pointer as upcast by this class's own native function.
    /// </summary>
    public MacroblockDetectionAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MacroblockDetectionAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the wrapper's typed pointer, or a zero handle for null, for use in native calls.
    /// </summary>
    public static HandleRef getCPtr(MacroblockDetectionAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Uses the same once-only release as the other wrappers, but calls this class's own native
    /// delete function.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MacroblockDetectionAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

  /// <summary>
  /// Like the other keys, this returns a non-owning PropertyName, or null when native code returns
  /// zero.
  /// </summary>
  public static PropertyName LeftMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MacroblockDetectionAnalyzer_LeftMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName RightMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MacroblockDetectionAnalyzer_RightMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TopMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MacroblockDetectionAnalyzer_TopMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  }

  /// <summary>
  /// Wraps the native legacy level and gamut analyzer. Its ten static keys form five Range/Time
  /// pairs that share a suffix, such as RangeYCbCr16_235 and TimeYCbCr16_235.
  /// </summary>
  public class LegacyLevelGamutAnalyzer : VideoAnalyzer {
    /// <summary>
    /// This typed native pointer is zeroed by Dispose.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The ownership flag passed to the base class here decides whether Dispose calls
    /// delete_CodeBookProperty_LegacyLevelGamutAnalyzer.
    /// </summary>
    public LegacyLevelGamutAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_LegacyLevelGamutAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(LegacyLevelGamutAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The native delete for this class runs only while the handle is non-zero and swigCMemOwn is
    /// set, and the lock serializes concurrent calls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_LegacyLevelGamutAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

  /// <summary>
  /// Returns the Range key of the YCbCr pair; its Time partner follows. Neither wrapper owns the
  /// native key.
  /// </summary>
  public static PropertyName RangeYCbCr16_235 { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyLevelGamutAnalyzer_RangeYCbCr16_235_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TimeYCbCr16_235 { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyLevelGamutAnalyzer_TimeYCbCr16_235_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Range709RGB16_235 { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyLevelGamutAnalyzer_Range709RGB16_235_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Time709RGB16_235 { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyLevelGamutAnalyzer_Time709RGB16_235_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Suffixes 16_235 and 0_255 separate the two keys of each kind; a caller picks the key whose
  /// name matches the wanted range.
  /// </summary>
  public static PropertyName Range709RGB0_255 { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyLevelGamutAnalyzer_Range709RGB0_255_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Time709RGB0_255 { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyLevelGamutAnalyzer_Time709RGB0_255_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Range601RGB16_235 { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyLevelGamutAnalyzer_Range601RGB16_235_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Time601RGB16_235 { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyLevelGamutAnalyzer_Time601RGB16_235_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Range601RGB0_255 { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyLevelGamutAnalyzer_Range601RGB0_255_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Time601RGB0_255 { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyLevelGamutAnalyzer_Time601RGB0_255_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

    /// <summary>
    /// Creates and owns a new native legacy analyzer, then throws any error that native allocation
    /// left pending.
    /// </summary>
    public LegacyLevelGamutAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_LegacyLevelGamutAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Shares the VideoAnalyzer base with LegacyLevelGamutAnalyzer but has no type relation to it, so
  /// neither can be passed where the other is expected. Its keys are the four margins.
  /// </summary>
  public class LevelGamutAnalyzer : VideoAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// Adopts a native pointer, handing the base class the upcast view and keeping the typed one.
    /// </summary>
    public LevelGamutAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_LevelGamutAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Maps a null wrapper to a zero handle so native code receives a null pointer.
    /// </summary>
    public static HandleRef getCPtr(LevelGamutAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes the native object only when this wrapper owns it, then always calls base.Dispose
    /// inside the same lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_LevelGamutAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

  /// <summary>
  /// Returns a non-owning key wrapper, or null when native code returns zero.
  /// </summary>
  public static PropertyName LeftMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LevelGamutAnalyzer_LeftMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName RightMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LevelGamutAnalyzer_RightMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TopMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LevelGamutAnalyzer_TopMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// BottomMargin completes the four margin keys; each one is a separate native call.
  /// </summary>
  public static PropertyName BottomMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LevelGamutAnalyzer_BottomMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

    public LevelGamutAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_LevelGamutAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class InterlacingDetectionAnalyzer : VideoAnalyzer {
  /// <summary>
  /// Reads a native static through this class's own getter, independent of any instance.
  /// </summary>
  public static PropertyName ConfidenceDetected { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_InterlacingDetectionAnalyzer_ConfidenceDetected_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

    /// <summary>
    /// Chains to this class's (IntPtr, bool) constructor with a newly allocated native object and
    /// ownership true.
    /// </summary>
    public InterlacingDetectionAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_InterlacingDetectionAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Also implements SelectableComputeSwigInterface, so it can be handed to code that works through
  /// that interface. Its ComputeMode and DeviceIndex keys sit beside the margin and Threshold keys.
  /// </summary>
  public class LightLevelAnalyzer : VideoAnalyzer, SelectableComputeSwigInterface {
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to the base class, while the typed pointer kept here is also the
    /// source for GetInterfaceCPtr.
    /// </summary>
    public LightLevelAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_LightLevelAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(LightLevelAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Uses the same once-only release as the other wrappers. After it runs, swigCPtr is zero, so
    /// GetInterfaceCPtr passes a zero pointer to native code.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_LightLevelAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

	/// <summary>
	/// Hidden from editor completion and implemented explicitly, so it is reachable only through a
	/// SelectableComputeSwigInterface reference.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	HandleRef SelectableComputeSwigInterface.GetInterfaceCPtr() {
		// Asks native code to convert this object's pointer to the interface's pointer instead of
		// reusing swigCPtr directly. Pairing the result with this wrapper in the HandleRef keeps
		// the wrapper reachable while the pointer is in use.
		return new HandleRef(this, ModulePINVOKE.CodeBookProperty_LightLevelAnalyzer_SelectableComputeSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
	}

  public static PropertyName LeftMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LightLevelAnalyzer_LeftMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName RightMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LightLevelAnalyzer_RightMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TopMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LightLevelAnalyzer_TopMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName BottomMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LightLevelAnalyzer_BottomMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Threshold is fetched like the margin keys, as a non-owning PropertyName or null.
  /// </summary>
  public static PropertyName Threshold { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LightLevelAnalyzer_Threshold_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// ComputeMode and DeviceIndex are plain static keys; reading them does not touch the interface
  /// pointer.
  /// </summary>
  public static PropertyName ComputeMode { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LightLevelAnalyzer_ComputeMode_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName DeviceIndex { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LightLevelAnalyzer_DeviceIndex_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

    /// <summary>
    /// Allocates and owns a new native light-level analyzer; a native allocation error is thrown
    /// here after wrapping.
    /// </summary>
    public LightLevelAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_LightLevelAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps the native lip-sync analyzer. Besides the four margins, its keys cover a search window,
  /// Sigma, Temperature, a minimum face confidence, and two detection options.
  /// </summary>
  public class LipSyncAnalyzer : VideoAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// Adopts a native pointer; ownership decides whether delete_CodeBookProperty_LipSyncAnalyzer
    /// runs on Dispose.
    /// </summary>
    public LipSyncAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_LipSyncAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(LipSyncAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock and the zero check make repeated Dispose calls release the native object at most
    /// once.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_LipSyncAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

  /// <summary>
  /// Each of these keys makes its own native call and returns null when native code gives back
  /// zero.
  /// </summary>
  public static PropertyName SearchWindow { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LipSyncAnalyzer_SearchWindow_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Sigma { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LipSyncAnalyzer_Sigma_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Temperature { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LipSyncAnalyzer_Temperature_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName LeftMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LipSyncAnalyzer_LeftMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName RightMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LipSyncAnalyzer_RightMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TopMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LipSyncAnalyzer_TopMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName BottomMargin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LipSyncAnalyzer_BottomMargin_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// MinFaceConfidence follows the same null-on-zero and pending-exception rules as the margin
  /// keys.
  /// </summary>
  public static PropertyName MinFaceConfidence { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LipSyncAnalyzer_MinFaceConfidence_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// ActiveSpeakerDetection and CenterCropFaceDetection are read the same way as the numeric keys,
  /// as non-owning PropertyName wrappers.
  /// </summary>
  public static PropertyName ActiveSpeakerDetection { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LipSyncAnalyzer_ActiveSpeakerDetection_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName CenterCropFaceDetection { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LipSyncAnalyzer_CenterCropFaceDetection_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

    /// <summary>
    /// Creates and owns a new native lip-sync analyzer, then throws any error that native
    /// allocation left pending.
    /// </summary>
    public LipSyncAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_LipSyncAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}

}
