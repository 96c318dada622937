/*
 * Wraps native subtitle converters and video analyzers so managed code can create them, hand their
 * pointers to ModulePINVOKE, and release them, and exposes static PropertyName keys fetched from
 * native code. Apart from SubtitleStyleConverter, whose pointer handling is not in this code, each
 * class keeps its own HandleRef and passes an upcast copy to its base, so each level of the
 * hierarchy holds a pointer at its own native type. Parameterless constructors create a native
 * object and mark it owned. Dispose deletes an owned object once, clears the handle, then calls
 * the base Dispose. Every static getter calls native code, wraps a non-zero result as a non-owning
 * PropertyName, and rethrows any error recorded in SWIGPendingException.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class CodeBookProperty : IDisposable {

  public partial class SubtitleStyleConverter : SubtitleConverter {
    /// <summary>
    /// Each read builds a new PropertyName wrapper, so two reads of this key give different managed
    /// instances that are not reference-equal. Store the result if identity matters.
    /// </summary>
    public static PropertyName SubtitleStringDropShadowColor {
      get {
        // The native getter takes no arguments, so the key does not depend on any converter
        // instance and can be read before one is created.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringDropShadowColor_get();
        // A zero pointer becomes null rather than a wrapper around IntPtr.Zero. Otherwise the
        // false flag marks the wrapper as not owning the native name, unlike the true passed by
        // the constructors below, which own what they create.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The error check runs after the wrapper is built. When the native call recorded an error,
        // the new wrapper is dropped and the retrieved exception propagates instead of a result.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleStringDropShadowDistance {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringDropShadowDistance_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleStringDropShadowAngle {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringDropShadowAngle_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleStringDropShadowBlurRadius {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringDropShadowBlurRadius_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// NormalizeRegions follows the same call, wrap and error-check sequence as the drop-shadow
    /// keys above; only the native entry point differs.
    /// </summary>
    public static PropertyName NormalizeRegions {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_NormalizeRegions_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a new native SubtitleStyleConverter and chains to the pointer-taking constructor
    /// with ownership true, so this wrapper is the one responsible for deleting that native object.
    /// </summary>
    public SubtitleStyleConverter() : this(ModulePINVOKE.new_CodeBookProperty_SubtitleStyleConverter(), true) {
      // The chained constructor runs first, so this check sees any error recorded while the native
      // object was created and rethrows it out of the constructor.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native subtitle-properties converter whose managed base is AudioConverter. It holds
  /// the native pointer at its own type alongside the base's upcast copy.
  /// </summary>
  public class SubtitlePropertiesConverter : AudioConverter {
    /// <summary>
    /// Hides the base class's swigCPtr with new. Code in this class reaches the pointer at this
    /// native type, while base members keep using the upcast pointer they were given.
    /// </summary>
    private new HandleRef swigCPtr;

    /// <summary>
    /// The upcast call converts cPtr to the base native type before the base constructor stores it.
    /// cMemoryOwn is handed down, so the ownership flag lives in the inherited swigCMemOwn field
    /// rather than here.
    /// </summary>
    public SubtitlePropertiesConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SubtitlePropertiesConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      // The HandleRef ties the pointer to this wrapper, keeping the wrapper reachable for the
      // duration of any P/Invoke call that receives it.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Gives native calls the pointer at this exact type. A null argument yields a zero HandleRef
    /// instead of throwing, so null reaches native code as a null pointer.
    /// </summary>
    public static HandleRef getCPtr(SubtitlePropertiesConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Releases the native object at most once, then lets the base class clear its own upcast view
    /// of it.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking on the instance serialises concurrent Dispose calls, so two threads cannot both
      // see a live handle and delete the same native object.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // Only an owning wrapper deletes. A wrapper made with cMemoryOwn false just drops its
          // handle.
          if (swigCMemOwn) {
            // The flag is cleared before the delete call. Because swigCMemOwn is the inherited
            // field, the base Dispose that runs next sees it as false too.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SubtitlePropertiesConverter(swigCPtr);
          }
          // Zeroing the handle makes any later Dispose skip this block and makes getCPtr return a
          // zero pointer for this object.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs whether or not this level held a live handle, so each base in the chain still gets
        // its own Dispose call, inside the same lock.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each of the following keys calls its own native getter on every access. None of them caches,
    /// so repeated reads repeat the native call and the pending-error check.
    /// </summary>
    public static PropertyName MediaProperties {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitlePropertiesConverter_MediaProperties_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RoundingMethod {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitlePropertiesConverter_RoundingMethod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Format {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitlePropertiesConverter_Format_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Language {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitlePropertiesConverter_Language_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Region {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitlePropertiesConverter_Region_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BitRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitlePropertiesConverter_BitRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Duration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitlePropertiesConverter_Duration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FrameDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitlePropertiesConverter_FrameDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// SttLiveCaptionConverter below also declares a TimeScale key, but it reads a different native
    /// getter. Do not treat the two as the same key.
    /// </summary>
    public static PropertyName TimeScale {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitlePropertiesConverter_TimeScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a native SubtitlePropertiesConverter and owns it, so calling Dispose on this
    /// wrapper is what deletes it.
    /// </summary>
    public SubtitlePropertiesConverter() : this(ModulePINVOKE.new_CodeBookProperty_SubtitlePropertiesConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Members take the implicit values 0 to 4 in declaration order, with None as 0. Inserting or
    /// reordering members changes the number that each existing name maps to.
    /// </summary>
    public enum RoundingMethods {
      None,
      Override,
      Down,
      Up,
      Nearest
    }

  }

  /// <summary>
  /// Declares no keys of its own. It lets managed code create, pass by exact type and release a
  /// native SsfBitmapConverter under the SubtitleBitmapConverter base.
  /// </summary>
  public class SsfBitmapConverter : SubtitleBitmapConverter {
    private new HandleRef swigCPtr;

    /// <summary>
    /// Passes a pointer upcast to SubtitleBitmapConverter to the base and keeps the original here.
    /// Both views refer to the same native object.
    /// </summary>
    public SsfBitmapConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SsfBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(SsfBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Uses the same once-only release as the other converters, calling this type's native delete
    /// before the SubtitleBitmapConverter base runs its Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SsfBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public SsfBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_SsfBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native STL bitmap converter that adds two keys of its own to the
  /// SubtitleBitmapConverter base.
  /// </summary>
  public class StlBitmapConverter : SubtitleBitmapConverter {
    private new HandleRef swigCPtr;

    public StlBitmapConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_StlBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(StlBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_StlBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// A zero pointer from native code turns into null here, so callers should check the key for
    /// null before using it.
    /// </summary>
    public static PropertyName TreatChevronsAsItalics {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_StlBitmapConverter_TreatChevronsAsItalics_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EbuForceDoubleHeight {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_StlBitmapConverter_EbuForceDoubleHeight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owns the native object it creates. Disposing this wrapper deletes it through
    /// delete_CodeBookProperty_StlBitmapConverter.
    /// </summary>
    public StlBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_StlBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native live-caption converter that adds three keys: time scale, channel and roll-up
  /// lines.
  /// </summary>
  public class SttLiveCaptionConverter : SubtitleBitmapConverter {
    private new HandleRef swigCPtr;

    public SttLiveCaptionConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SttLiveCaptionConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(SttLiveCaptionConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The delete call used here is specific to this native type and is made at most once, guarded
    /// by the inherited ownership flag.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SttLiveCaptionConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// This key is distinct from SubtitlePropertiesConverter.TimeScale because each reads its own
    /// native getter.
    /// </summary>
    public static PropertyName TimeScale {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SttLiveCaptionConverter_TimeScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Channel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SttLiveCaptionConverter_Channel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RollUpLines {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SttLiveCaptionConverter_RollUpLines_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public SttLiveCaptionConverter() : this(ModulePINVOKE.new_CodeBookProperty_SttLiveCaptionConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native teletext bitmap converter with four keys of its own. Construction and release
  /// follow the same owned-pointer pattern as its sibling converters.
  /// </summary>
  public class TeletextBitmapConverter : SubtitleBitmapConverter {
    private new HandleRef swigCPtr;

    public TeletextBitmapConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_TeletextBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(TeletextBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_TeletextBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Reads the caption channel key. It returns null when native code has no name to give.
    /// </summary>
    public static PropertyName CaptionChannel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextBitmapConverter_CaptionChannel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SourceEncoding {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextBitmapConverter_SourceEncoding_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AccurateDecoding {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextBitmapConverter_AccurateDecoding_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName NationalOption {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextBitmapConverter_NationalOption_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a native TeletextBitmapConverter and rethrows any error recorded during
    /// that creation.
    /// </summary>
    public TeletextBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_TeletextBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Has no keys of its own. It exists so managed code can create, pass and release a native
  /// TimedTextBitmapConverter.
  /// </summary>
  public class TimedTextBitmapConverter : SubtitleBitmapConverter {
    private new HandleRef swigCPtr;

    public TimedTextBitmapConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_TimedTextBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Used where a native call needs this converter at its own type rather than as
    /// SubtitleBitmapConverter. Null maps to a zero pointer.
    /// </summary>
    public static HandleRef getCPtr(TimedTextBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_TimedTextBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public TimedTextBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_TimedTextBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Like TimedTextBitmapConverter, it adds only lifetime handling over SubtitleBitmapConverter,
  /// for a native TtmlBitmapConverter.
  /// </summary>
  public class TtmlBitmapConverter : SubtitleBitmapConverter {
    private new HandleRef swigCPtr;

    public TtmlBitmapConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_TtmlBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(TtmlBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// A wrapper built with cMemoryOwn false only clears its handle here. The native object stays
    /// alive for whoever owns it.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_TtmlBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public TtmlBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_TtmlBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Adds only lifetime handling over SubtitleBitmapConverter, for a native VttBitmapConverter.
  /// </summary>
  public class VttBitmapConverter : SubtitleBitmapConverter {
    private new HandleRef swigCPtr;

    public VttBitmapConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VttBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(VttBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VttBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Passing true means this wrapper owns the native object, so it must be disposed for the
    /// native delete to run.
    /// </summary>
    public VttBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_VttBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native video analyzer on top of VideoFilter. It is the base of BlackDetectionAnalyzer,
  /// so its Dispose runs in the middle of a three-level release chain.
  /// </summary>
  public class VideoAnalyzer : VideoFilter {
    private new HandleRef swigCPtr;

    /// <summary>
    /// The upcast here converts to VideoFilter. When a BlackDetectionAnalyzer is built, this
    /// constructor receives an already upcast pointer and upcasts it once more.
    /// </summary>
    public VideoAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VideoAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(VideoAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// When reached from BlackDetectionAnalyzer, the ownership flag is already false, so this level
    /// only zeroes its handle and passes on to VideoFilter.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VideoAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public VideoAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_VideoAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class BlackDetectionAnalyzer : VideoAnalyzer {
    /// <summary>
    /// Shadows VideoAnalyzer's pointer, which in turn shadows VideoFilter's, so each of the three
    /// levels keeps a pointer cast to its own native type.
    /// </summary>
    private new HandleRef swigCPtr;

    /// <summary>
    /// The upcast yields a VideoAnalyzer pointer for the base. This field keeps the most derived
    /// pointer, which getCPtr and the native delete use.
    /// </summary>
    public BlackDetectionAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(BlackDetectionAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs first in the chain. It deletes an owned native object, clears its handle, then
    /// VideoAnalyzer's Dispose and VideoFilter's Dispose follow with the flag already false.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_BlackDetectionAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The threshold keys and the keys after them are static and independent of any analyzer
    /// instance. Each read goes to native code and may return null.
    /// </summary>
    public static PropertyName BlackPercentThreshold {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_BlackPercentThreshold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BlacknessThreshold {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_BlacknessThreshold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaximumBlackFrames {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_MaximumBlackFrames_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FirstContent {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_FirstContent_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LastContent {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_LastContent_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like the keys above, this one builds a new non-owning wrapper on every read, so repeated
    /// reads are not reference-equal.
    /// </summary>
    public static PropertyName TotalElapsedTime {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_TotalElapsedTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ActiveSegmentCount {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_ActiveSegmentCount_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName NumberOfBlackFrames {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_NumberOfBlackFrames_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ActiveSegments {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_ActiveSegments_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Start and End are looked up through their own native getters on this class, separate from
    /// the other keys.
    /// </summary>
    public static PropertyName Start {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_Start_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName End {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_End_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LeftMargin {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_LeftMargin_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every getter here, it rethrows an error recorded by the native lookup instead of
    /// returning the wrapper it has just built.
    /// </summary>
    public static PropertyName RightMargin {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_RightMargin_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}
}
