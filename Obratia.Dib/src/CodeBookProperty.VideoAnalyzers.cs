/*
 * Wraps native video analyzer objects as classes nested in CodeBookProperty, each derived from
 * VideoAnalyzer. An analyzer made with the parameterless constructor creates its native object and
 * owns it. An analyzer made from a pointer owns it only if told to. The wrapper keeps a HandleRef
 * for its own type and passes a pointer converted by a native upcast call to the base class.
 * Dispose frees the native object once, and only when the wrapper owns it; it then zeroes the
 * handle and hands off to the base. Static properties fetch PropertyName handles from the native
 * module, and after each native call a pending SWIGPendingException is rethrown as a managed
 * exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class CodeBookProperty : global::System.IDisposable {
  public partial class BlackDetectionAnalyzer : global::Obratia.Dib.CodeBookProperty.VideoAnalyzer {
    /// <summary>
    /// Static, so it can be read without any analyzer instance; each read calls the native getter
    /// again and builds a new wrapper, so two reads never return the same managed object even if
    /// they wrap the same pointer.
    /// </summary>
    public static global::Obratia.Dib.PropertyName TopMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_TopMargin_get();
        // The wrapper is created with ownership false, so disposing it never frees the native
        // PropertyName; a zero pointer from the native side becomes null, and callers must check
        // for that before use.
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        // The native call reports errors by recording them in SWIGPendingException rather than
        // throwing, so the check must follow the call; if one is pending it is thrown here and the
        // wrapper built above is never returned.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same path as TopMargin but through its own native getter; a zero pointer again yields null
    /// and a pending native error is thrown before returning.
    /// </summary>
    public static global::Obratia.Dib.PropertyName BottomMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BlackDetectionAnalyzer_BottomMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Passes true as the ownership flag, so this wrapper becomes responsible for the new native
    /// object and its Dispose will delete it; the pending-exception check runs only after the
    /// chained constructor has already stored the pointer.
    /// </summary>
    public BlackDetectionAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_BlackDetectionAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Same ownership and disposal scheme as the other analyzers here, plus five static property
  /// names: four margins and a black level.
  /// </summary>
  public class BorderDetectionAnalyzer : global::Obratia.Dib.CodeBookProperty.VideoAnalyzer {
    /// <summary>
    /// Pairs the raw pointer with this wrapper; a HandleRef keeps the managed object reachable
    /// until a platform invoke call that receives it returns, so the native object cannot be
    /// released by collection mid-call.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base constructor runs first and receives the pointer after the native upcast call, while
    /// this field keeps the pointer as given; cMemoryOwn true makes Dispose delete the native
    /// object, false makes Dispose only forget it.
    /// </summary>
    public BorderDetectionAnalyzer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_BorderDetectionAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets native-call code accept a null wrapper: null becomes a HandleRef with a zero handle,
    /// otherwise the stored handle is returned unchanged, and after Dispose that handle is also
    /// zero.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(BorderDetectionAnalyzer obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// lock(this) stops two Dispose calls on the same instance from both reading a nonzero handle
    /// and freeing the object twice.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          // The ownership flag is cleared before the native delete, so any later Dispose, even one
          // that reaches this point again, cannot delete the same native object a second time.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_BorderDetectionAnalyzer(swigCPtr);
          }
          // The handle is zeroed whether or not this wrapper owned the object, so later Dispose
          // calls skip the block and getCPtr returns a zero handle from then on.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Runs inside the lock and after this class has let go of its own pointer, so the base
        // class releases its own state last; it is reached even when the handle was already zero.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Comes from a native getter specific to border detection, separate from the getters behind
    /// the same-named properties of the other analyzer classes.
    /// </summary>
    public static global::Obratia.Dib.PropertyName LeftMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BorderDetectionAnalyzer_LeftMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same pattern as LeftMargin: a zero native pointer gives null, and a recorded native error is
    /// thrown after the wrapper is built.
    /// </summary>
    public static global::Obratia.Dib.PropertyName RightMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BorderDetectionAnalyzer_RightMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// A static member of this class only; it neither hides nor overrides
    /// BlackDetectionAnalyzer.TopMargin, since the two classes are siblings under VideoAnalyzer.
    /// </summary>
    public static global::Obratia.Dib.PropertyName TopMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BorderDetectionAnalyzer_TopMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Read like the other margins, through its own border-detection getter; the returned wrapper
    /// does not own the native name.
    /// </summary>
    public static global::Obratia.Dib.PropertyName BottomMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BorderDetectionAnalyzer_BottomMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// The only property of this class that is not a margin; like the others it may be null and can
    /// be read before any instance exists.
    /// </summary>
    public static global::Obratia.Dib.PropertyName BlackLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BorderDetectionAnalyzer_BlackLevel_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Creates and owns a new native border-detection analyzer; if the native side recorded an
    /// error, it surfaces here after the wrapper already holds the pointer, and Dispose can still
    /// free it.
    /// </summary>
    public BorderDetectionAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_BorderDetectionAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Same lifecycle as BorderDetectionAnalyzer; exposes four margins, min and max names for Y, U
  /// and V, and two outlier-related names.
  /// </summary>
  public class ColorLevelsAnalyzer : global::Obratia.Dib.CodeBookProperty.VideoAnalyzer {
    /// <summary>
    /// Kept apart from the pointer stored by the base because the base gets the upcast result of a
    /// native call, not necessarily the pointer as given.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The native upcast call runs before this class stores cPtr, so if cPtr is zero the base sees
    /// whatever that call returns for zero.
    /// </summary>
    public ColorLevelsAnalyzer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_ColorLevelsAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null analyzer maps to a zero handle rather than throwing, so native calls receive a null
    /// pointer in that case.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(ColorLevelsAnalyzer obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Each wrapper releases only its own native object: the owned delete runs at most once, and
    /// the handle is zeroed before the base class is told to dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          // Clearing ownership first means a second Dispose on the same instance finds the flag
          // false and skips the native delete.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_ColorLevelsAnalyzer(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // The base disposal is reached on every call, including repeat ones where the handle is
        // already zero.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Margin names for this analyzer come from getters specific to color levels, not the border or
    /// curtain ones.
    /// </summary>
    public static global::Obratia.Dib.PropertyName LeftMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorLevelsAnalyzer_LeftMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static global::Obratia.Dib.PropertyName RightMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorLevelsAnalyzer_RightMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static global::Obratia.Dib.PropertyName TopMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorLevelsAnalyzer_TopMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static global::Obratia.Dib.PropertyName BottomMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorLevelsAnalyzer_BottomMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// The Y, U and V bounds come in max and min pairs, six getters in all, each a separate native
    /// call that may return null.
    /// </summary>
    public static global::Obratia.Dib.PropertyName YmaxValue {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorLevelsAnalyzer_YmaxValue_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Paired with YmaxValue; reading one does not read the other, so each is checked for null
    /// separately.
    /// </summary>
    public static global::Obratia.Dib.PropertyName YminValue {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorLevelsAnalyzer_YminValue_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same fetch, wrap and error check as the Y bounds, through the U maximum getter.
    /// </summary>
    public static global::Obratia.Dib.PropertyName UmaxValue {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorLevelsAnalyzer_UmaxValue_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Paired with UmaxValue; like every property here it wraps without ownership.
    /// </summary>
    public static global::Obratia.Dib.PropertyName UminValue {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorLevelsAnalyzer_UminValue_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// The V maximum name, read through its own native getter.
    /// </summary>
    public static global::Obratia.Dib.PropertyName VmaxValue {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorLevelsAnalyzer_VmaxValue_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Last of the six bounds; same null and pending-error handling.
    /// </summary>
    public static global::Obratia.Dib.PropertyName VminValue {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorLevelsAnalyzer_VminValue_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Fetched like the bounds; the wrapper is new on every read, so comparing two results by
    /// reference gives false.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MaxOutlierCount {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorLevelsAnalyzer_MaxOutlierCount_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Another outlier-related name, read through its own native getter and wrapped without
    /// ownership.
    /// </summary>
    public static global::Obratia.Dib.PropertyName OutlierInfo {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ColorLevelsAnalyzer_OutlierInfo_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Owns the native object it creates; a pending native error is thrown only after the pointer
    /// has been stored.
    /// </summary>
    public ColorLevelsAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_ColorLevelsAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Same lifecycle as the other analyzers; its static names cover a blackness threshold, a minimum
  /// width, four margins, a curtain margin, left and right crop suggestions and several detection
  /// flags.
  /// </summary>
  public class CurtainDetectionAnalyzer : global::Obratia.Dib.CodeBookProperty.VideoAnalyzer {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// With cMemoryOwn false, as when wrapping a pointer obtained elsewhere, Dispose only zeroes
    /// the handle and leaves the native object alone.
    /// </summary>
    public CurtainDetectionAnalyzer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the handle held in this class's field, not the one the base holds after the upcast.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CurtainDetectionAnalyzer obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock covers both the native delete and the base disposal, so another Dispose on this
    /// instance waits until both are done.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Reached only while the handle is nonzero and ownership has just been given up, so
            // each owned native object is deleted exactly once.
            ModulePINVOKE.delete_CodeBookProperty_CurtainDetectionAnalyzer(swigCPtr);
          }
          // A handle paired with null no longer keeps any wrapper reachable and marks this
          // instance as released.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Read through a native getter specific to curtain detection; may return null if that getter
    /// returns a zero pointer.
    /// </summary>
    public static global::Obratia.Dib.PropertyName BlacknessThreshold {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_BlacknessThreshold_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Fetched independently of the threshold above; each property read makes its own native call.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MinimumWidth {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_MinimumWidth_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// The curtain-detection margins use their own getters, separate from the same-named properties
    /// of the other analyzers.
    /// </summary>
    public static global::Obratia.Dib.PropertyName LeftMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_LeftMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static global::Obratia.Dib.PropertyName RightMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_RightMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static global::Obratia.Dib.PropertyName TopMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_TopMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static global::Obratia.Dib.PropertyName BottomMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_BottomMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// A margin name separate from the four side margins, fetched through its own getter.
    /// </summary>
    public static global::Obratia.Dib.PropertyName CurtainMinimumMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_CurtainMinimumMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// The left crop suggestion; its right counterpart is a separate read.
    /// </summary>
    public static global::Obratia.Dib.PropertyName SuggestedCropLeft {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_SuggestedCropLeft_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Read separately from SuggestedCropLeft; either one may be null on its own.
    /// </summary>
    public static global::Obratia.Dib.PropertyName SuggestedCropRight {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_SuggestedCropRight_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// The general detection flag; it is separate from the ratio-specific flags below, so reading
    /// it does not read any of them.
    /// </summary>
    public static global::Obratia.Dib.PropertyName CurtainDetected {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_CurtainDetected_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Each ratio-specific flag has its own native getter and is wrapped without ownership.
    /// </summary>
    public static global::Obratia.Dib.PropertyName Curtain1x1Detected {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_Curtain1x1Detected_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same fetch, wrap and pending-error check as the other detection flags.
    /// </summary>
    public static global::Obratia.Dib.PropertyName Curtain4x3Detected {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_Curtain4x3Detected_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Another ratio-specific flag, read through its own getter.
    /// </summary>
    public static global::Obratia.Dib.PropertyName Curtain14x9Detected {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_Curtain14x9Detected_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Read like its siblings; a zero native pointer gives null.
    /// </summary>
    public static global::Obratia.Dib.PropertyName Curtain16x9Detected {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_Curtain16x9Detected_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Last of the detection flags; like the rest it can be read without an instance.
    /// </summary>
    public static global::Obratia.Dib.PropertyName Curtain239x1Detected {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CurtainDetectionAnalyzer_Curtain239x1Detected_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Creates and owns a new native curtain-detection analyzer; Dispose frees it.
    /// </summary>
    public CurtainDetectionAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_CurtainDetectionAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Same lifecycle as the other analyzers; adds six static property names and four nested enums
  /// with fixed integer values.
  /// </summary>
  public class DolbyVisionAnalyzer : global::Obratia.Dib.CodeBookProperty.VideoAnalyzer {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Base construction with the upcast pointer happens before this class records cPtr, matching
    /// the other analyzers.
    /// </summary>
    public DolbyVisionAnalyzer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DolbyVisionAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, and so does a disposed one.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(DolbyVisionAnalyzer obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same at-most-once release as the other analyzers: ownership is cleared, then the native
    /// object deleted, then the handle zeroed, then the base disposed.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DolbyVisionAnalyzer(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns a property name only; no code in this class links it to XmlVersionType or any other
    /// enum.
    /// </summary>
    public static global::Obratia.Dib.PropertyName XmlVersion {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionAnalyzer_XmlVersion_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Fetched through its own native getter; like XmlVersion it is not tied by code to
    /// MasteringDisplayType.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MasteringDisplay {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionAnalyzer_MasteringDisplay_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Read the same way; the wrapper is new on each read and does not own the native name.
    /// </summary>
    public static global::Obratia.Dib.PropertyName TemporalFilterHalfWindowSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionAnalyzer_TemporalFilterHalfWindowSize_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same pattern; may be null.
    /// </summary>
    public static global::Obratia.Dib.PropertyName Content {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionAnalyzer_Content_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same pattern; checked for a pending native error before returning.
    /// </summary>
    public static global::Obratia.Dib.PropertyName WhitePoint {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionAnalyzer_WhitePoint_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Last of this class's property names, read through its own native getter.
    /// </summary>
    public static global::Obratia.Dib.PropertyName Threads {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionAnalyzer_Threads_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Owns the native object it creates; a pending native error surfaces after the pointer is
    /// stored.
    /// </summary>
    public DolbyVisionAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_DolbyVisionAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each member has an explicit value, so reordering members leaves their integers unchanged,
    /// and a cast to int gives the listed number.
    /// </summary>
    public enum ContentType {
      DefaultContent = 0,
      MovieContent = 1,
      GameContent = 2,
      SportsContent = 3,
      UserGeneratredContent = 4
    }

    /// <summary>
    /// Four members with explicit values 0 to 3.
    /// </summary>
    public enum MasteringDisplayType {
      MASTER_4000NIT_P3D65 = 0,
      MASTER_4000NIT_BT2020 = 1,
      MASTER_1000NIT_P3D65 = 2,
      MASTER_1000NIT_BT2020 = 3
    }

    /// <summary>
    /// Sixteen members numbered 0 to 15, rising in the same order as the figures in their names.
    /// </summary>
    public enum WhitePointType {
      WHITE_POINT_6504K = 0,
      WHITE_POINT_6879K = 1,
      WHITE_POINT_7254K = 2,
      WHITE_POINT_7629K = 3,
      WHITE_POINT_8004K = 4,
      WHITE_POINT_8379K = 5,
      WHITE_POINT_8754K = 6,
      WHITE_POINT_9129K = 7,
      WHITE_POINT_9504K = 8,
      WHITE_POINT_9879K = 9,
      WHITE_POINT_10254K = 10,
      WHITE_POINT_10629K = 11,
      WHITE_POINT_11004K = 12,
      WHITE_POINT_11379K = 13,
      WHITE_POINT_11754K = 14,
      WHITE_POINT_12129K = 15
    }

    /// <summary>
    /// Two members with explicit values 0 and 1.
    /// </summary>
    public enum XmlVersionType {
      XML_4_0_2 = 0,
      XML_5_1_0 = 1
    }
  }
  /// <summary>
  /// Has only the common lifecycle: constructors, getCPtr and Dispose, with no static property
  /// names.
  /// </summary>
  public class H264Analyzer : global::Obratia.Dib.CodeBookProperty.VideoAnalyzer {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Same split as the other analyzers: the base gets the upcast pointer, this field keeps cPtr.
    /// </summary>
    public H264Analyzer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_H264Analyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(H264Analyzer obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Frees the native object only when owned, and at most once, then zeroes the handle and
    /// disposes the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_H264Analyzer(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a new native object; Dispose deletes it.
    /// </summary>
    public H264Analyzer() : this(ModulePINVOKE.new_CodeBookProperty_H264Analyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  public partial class InterlacingDetectionAnalyzer : global::Obratia.Dib.CodeBookProperty.VideoAnalyzer {
    /// <summary>
    /// Holds this class's own pointer, apart from the one the base class stores.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// With cMemoryOwn false, Dispose leaves the native object alone and only zeroes the handle.
    /// </summary>
    public InterlacingDetectionAnalyzer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_InterlacingDetectionAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null analyzer becomes a zero handle, as in the other classes.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(InterlacingDetectionAnalyzer obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same guarded release: the ownership flag is cleared before the delete, so repeat calls do
    /// not free the object twice.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_InterlacingDetectionAnalyzer(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Margin names for interlacing detection come from their own native getters.
    /// </summary>
    public static global::Obratia.Dib.PropertyName LeftMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_InterlacingDetectionAnalyzer_LeftMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static global::Obratia.Dib.PropertyName RightMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_InterlacingDetectionAnalyzer_RightMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static global::Obratia.Dib.PropertyName TopMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_InterlacingDetectionAnalyzer_TopMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static global::Obratia.Dib.PropertyName BottomMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_InterlacingDetectionAnalyzer_BottomMargin_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Not a margin; fetched and checked like the margins.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MotionThreshold {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_InterlacingDetectionAnalyzer_MotionThreshold_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// May be null; each read makes a new native call.
    /// </summary>
    public static global::Obratia.Dib.PropertyName ProgressiveDetected {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_InterlacingDetectionAnalyzer_ProgressiveDetected_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Last property in the file; read without an instance and wrapped without ownership.
    /// </summary>
    public static global::Obratia.Dib.PropertyName TopFieldFirstDetected {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_InterlacingDetectionAnalyzer_TopFieldFirstDetected_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

  }

}

}
