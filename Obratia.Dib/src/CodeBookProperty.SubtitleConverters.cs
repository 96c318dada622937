/*
 * Wraps a family of native subtitle and metadata converter objects in managed classes nested in
 * CodeBookProperty, each publishing static PropertyName keys fetched from the native side. Every
 * class keeps a HandleRef to its own native pointer and passes an upcast pointer to its base
 * constructor, so each level of the hierarchy holds a pointer of its own type. Default
 * constructors create a native object and take ownership, while the pointer constructors wrap an
 * existing pointer with whatever ownership the caller states. Dispose runs from the most derived
 * class towards the base, and the first level that finds the inherited ownership flag set deletes
 * the native object and clears the flag. After each native call, any native error left pending is
 * retrieved and thrown as a managed exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public partial class CodeBookProperty : IDisposable {

  public partial class MplConverter : MetadataConverter {
    /// <summary>
    /// Creates a fresh native object and hands it to the pointer-taking constructor with ownership
    /// true, so disposing this wrapper is what releases that native object.
    /// </summary>
    public MplConverter() : this(ModulePINVOKE.new_CodeBookProperty_MplConverter(), true) {
      // The pending check runs only after the wrapper already holds the new pointer, so a native
      // error during creation throws here and the half-built wrapper is simply dropped by the
      // caller.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Every read calls the native getter again and builds a new PropertyName, so two reads give
    /// two distinct managed objects even when the native pointer is the same; compare by value, not
    /// by reference.
    /// </summary>
    public static PropertyName Interpolators {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_Interpolators_get();
        // A zero native pointer becomes null rather than a wrapper around nothing; false is passed
        // as the ownership flag, so this wrapper does not take on deleting the native name.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The check follows the wrap, so when a native error is pending the freshly built wrapper
        // is discarded and the exception is thrown instead of a possibly null result.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and check sequence as Interpolators, reading a separate native getter.
    /// </summary>
    public static PropertyName TargetTranslators {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_TargetTranslators_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and check sequence, reading the TargetInserters getter; a zero pointer
    /// yields null.
    /// </summary>
    public static PropertyName TargetInserters {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_TargetInserters_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading the Formatters getter.
    /// </summary>
    public static PropertyName Formatters {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_Formatters_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// To and From below come from two separate native getters; each read returns a new non-owning
    /// wrapper.
    /// </summary>
    public static PropertyName To {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_To_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName From {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_From_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading the Type getter; the name clashes with System.Type inside this class,
    /// so refer to it as MplConverter.Type when both are in scope.
    /// </summary>
    public static PropertyName Type {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MplConverter_Type_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

  /// <summary>
  /// Wraps the native subtitle attacher; its keys below are static and need no instance, while an
  /// instance carries its own native pointer and lifetime.
  /// </summary>
  public class SubtitleAttacher : MetadataConverter {
    /// <summary>
    /// Pointer to the native object typed as this class, kept apart from the upcast pointer the
    /// base class stores; getCPtr and Dispose work only with this one.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast call converts the pointer to the base class type before the base constructor sees
    /// it, and this level keeps the original; cMemoryOwn goes to the base, and the swigCMemOwn read
    /// in Dispose is that inherited state.
    /// </summary>
    public SubtitleAttacher(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SubtitleAttacher_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument maps to a zero HandleRef, so native functions taking this handle receive a
    /// null pointer instead of the call failing with a NullReferenceException.
    /// </summary>
    public static HandleRef getCPtr(SubtitleAttacher obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Releases the native object only if this wrapper owns it, then lets the base class clear its
    /// own handle; calling it again finds a zero handle and skips straight to the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking the instance serializes concurrent Dispose calls on the same object, so two
      // threads cannot both see the flag set and delete twice.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            // The flag is cleared before the delete call, and because it is one inherited field,
            // the base-level Dispose that follows sees false for the same object.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SubtitleAttacher(swigCPtr);
          }
          // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
          // wrapper also drops its reference and later calls see an empty handle.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Called inside the lock and after this level's handle is cleared, so the base releases
        // its upcast handle while no other thread can re-enter this Dispose.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a new native attacher; a native error during creation is thrown right after
    /// the wrapper is built.
    /// </summary>
    public SubtitleAttacher() : this(ModulePINVOKE.new_CodeBookProperty_SubtitleAttacher(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Same fetch, wrap and check sequence, reading the Deformatters getter.
    /// </summary>
    public static PropertyName Deformatters {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleAttacher_Deformatters_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading the C608FieldType getter.
    /// </summary>
    public static PropertyName C608FieldType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleAttacher_C608FieldType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading the SomTimecode getter.
    /// </summary>
    public static PropertyName SomTimecode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleAttacher_SomTimecode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading the StartingTimeOffset getter.
    /// </summary>
    public static PropertyName StartingTimeOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleAttacher_StartingTimeOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Despite its name this is a property key, not an operation: reading it only fetches a
    /// PropertyName and starts nothing on any attacher.
    /// </summary>
    public static PropertyName Initialize {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleAttacher_Initialize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading the ReorderQueueSize getter.
    /// </summary>
    public static PropertyName ReorderQueueSize {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleAttacher_ReorderQueueSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// InsertScte20, InsertScte21, InsertA53 and InsertSeiUserData each read their own native
    /// getter; each returns a separate non-owning key.
    /// </summary>
    public static PropertyName InsertScte20 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleAttacher_InsertScte20_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName InsertScte21 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleAttacher_InsertScte21_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName InsertA53 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleAttacher_InsertA53_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName InsertSeiUserData {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleAttacher_InsertSeiUserData_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading the Translate608to708 getter.
    /// </summary>
    public static PropertyName Translate608to708 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleAttacher_Translate608to708_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading the FrameOffset getter; this is the last key SubtitleAttacher
    /// declares.
    /// </summary>
    public static PropertyName FrameOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleAttacher_FrameOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

  /// <summary>
  /// Wraps the native subtitle converter, derived from SubtitleFilter; CaptionVttConverter and
  /// CiemConverter below build on it, so their upcasts land on this class's constructor.
  /// </summary>
  public class SubtitleConverter : SubtitleFilter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Stores this level's pointer and passes the upcast one to SubtitleFilter; subclasses reach
    /// here with a pointer they have already upcast to this type.
    /// </summary>
    public SubtitleConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SubtitleConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for null, otherwise the pointer typed as SubtitleConverter, not the
    /// one any subclass stores.
    /// </summary>
    public static HandleRef getCPtr(SubtitleConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the SubtitleConverter delete function only when the shared flag is still
    /// set, that is, when no subclass Dispose has already done so.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SubtitleConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a plain native SubtitleConverter rather than any of its subclasses.
    /// </summary>
    public SubtitleConverter() : this(ModulePINVOKE.new_CodeBookProperty_SubtitleConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Same fetch, wrap and check sequence, reading the UseLegacyRenderer getter.
    /// </summary>
    public static PropertyName UseLegacyRenderer {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleConverter_UseLegacyRenderer_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

  /// <summary>
  /// Wraps the native bitmap converter, base of the ARIB, C890 and caption bitmap classes below;
  /// its static keys can also be reached through those derived class names, since C# resolves
  /// inherited statics.
  /// </summary>
  public class SubtitleBitmapConverter : SubtitleFilter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Subclasses arrive with a pointer already upcast to this type; this constructor upcasts once
    /// more for SubtitleFilter and keeps its own copy.
    /// </summary>
    public SubtitleBitmapConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SubtitleBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero handle; otherwise it returns the pointer typed for this level.
    /// </summary>
    public static HandleRef getCPtr(SubtitleBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs after any subclass Dispose, which will already have cleared the ownership flag, so here
    /// it normally only zeroes the handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SubtitleBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a native SubtitleBitmapConverter.
    /// </summary>
    public SubtitleBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_SubtitleBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Same fetch, wrap and check sequence, reading the Text getter.
    /// </summary>
    public static PropertyName Text {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleBitmapConverter_Text_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading this class's Immediate getter, which is separate from
    /// CaptionVttConverter.Immediate.
    /// </summary>
    public static PropertyName Immediate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleBitmapConverter_Immediate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// BitmapWidth and BitmapHeight come from two independent native getters, each returning its
    /// own wrapper.
    /// </summary>
    public static PropertyName BitmapWidth {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleBitmapConverter_BitmapWidth_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BitmapHeight {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleBitmapConverter_BitmapHeight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// StringForegroundColor, StringBackgroundColor and RegionBackgroundColor each read their own
    /// native getter.
    /// </summary>
    public static PropertyName StringForegroundColor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleBitmapConverter_StringForegroundColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName StringBackgroundColor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleBitmapConverter_StringBackgroundColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RegionBackgroundColor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleBitmapConverter_RegionBackgroundColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading the Analyze getter; like Initialize, it is a key and triggers nothing
    /// by being read.
    /// </summary>
    public static PropertyName Analyze {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleBitmapConverter_Analyze_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

  /// <summary>
  /// Three upcasts run on construction: to SubtitleBitmapConverter here, then to SubtitleFilter in
  /// that class, and on up the chain, so each level stores a pointer of its own type.
  /// </summary>
  public class AribCaptionBitmapConverter : SubtitleBitmapConverter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Keeps the pointer as this type and forwards the upcast one, together with ownership, to
    /// SubtitleBitmapConverter.
    /// </summary>
    public AribCaptionBitmapConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AribCaptionBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero handle; otherwise it returns the pointer typed for this level.
    /// </summary>
    public static HandleRef getCPtr(AribCaptionBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// As the most derived level, this Dispose is the one that deletes an owned object, through its
    /// own delete function, before the base levels run.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AribCaptionBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a native AribCaptionBitmapConverter.
    /// </summary>
    public AribCaptionBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_AribCaptionBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Same fetch, wrap and check sequence, reading the DisplayCS getter; it is the only key this
    /// class adds.
    /// </summary>
    public static PropertyName DisplayCS {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AribCaptionBitmapConverter_DisplayCS_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

  /// <summary>
  /// Declares no keys of its own, so it is configured only through the keys it inherits from
  /// SubtitleBitmapConverter.
  /// </summary>
  public class C890BitmapConverter : SubtitleBitmapConverter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Keeps this level's pointer and forwards the upcast one and the ownership flag to
    /// SubtitleBitmapConverter.
    /// </summary>
    public C890BitmapConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_C890BitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero handle; otherwise it returns the pointer typed for this level.
    /// </summary>
    public static HandleRef getCPtr(C890BitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the C890 delete function when owning, then clears the handle and continues
    /// the base chain.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_C890BitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a native C890BitmapConverter.
    /// </summary>
    public C890BitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_C890BitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Bitmap converter for captions, configured through its own keys plus all those inherited from
  /// SubtitleBitmapConverter.
  /// </summary>
  public class CaptionBitmapConverter : SubtitleBitmapConverter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Keeps this level's pointer and forwards the upcast one and the ownership flag to
    /// SubtitleBitmapConverter.
    /// </summary>
    public CaptionBitmapConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_CaptionBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero handle; otherwise it returns the pointer typed for this level.
    /// </summary>
    public static HandleRef getCPtr(CaptionBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through its own delete function when owning, then clears the handle and calls the
    /// base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_CaptionBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a native CaptionBitmapConverter.
    /// </summary>
    public CaptionBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_CaptionBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Shares its name with CaptionVttConverter.CaptionChannel but reads a different native getter,
    /// so the two keys are not guaranteed to be the same object.
    /// </summary>
    public static PropertyName CaptionChannel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionBitmapConverter_CaptionChannel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// CaptionDecoder and CaptionDecodeFlags come from two separate native getters.
    /// </summary>
    public static PropertyName CaptionDecoder {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionBitmapConverter_CaptionDecoder_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CaptionDecodeFlags {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionBitmapConverter_CaptionDecodeFlags_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading this class's CaptionXDS getter, which is separate from
    /// CaptionVttConverter.CaptionXDS.
    /// </summary>
    public static PropertyName CaptionXDS {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionBitmapConverter_CaptionXDS_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

  /// <summary>
  /// Subclass of SubtitleConverter, not of the bitmap converter, so it inherits UseLegacyRenderer
  /// but none of the bitmap keys.
  /// </summary>
  public class CaptionVttConverter : SubtitleConverter {
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast targets SubtitleConverter, whose constructor upcasts again for SubtitleFilter.
    /// </summary>
    public CaptionVttConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_CaptionVttConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero handle; otherwise it returns the pointer typed for this level.
    /// </summary>
    public static HandleRef getCPtr(CaptionVttConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through its own delete function when owning, then clears the handle and calls
    /// SubtitleConverter's Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_CaptionVttConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a native CaptionVttConverter.
    /// </summary>
    public CaptionVttConverter() : this(ModulePINVOKE.new_CodeBookProperty_CaptionVttConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Same fetch, wrap and check sequence, reading this class's CaptionChannel getter.
    /// </summary>
    public static PropertyName CaptionChannel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionVttConverter_CaptionChannel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading the StartingTime getter.
    /// </summary>
    public static PropertyName StartingTime {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionVttConverter_StartingTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The attribute makes the compiler warn wherever this key is used, and the key still comes
    /// from its own native getter, separate from the one behind Immediate.
    /// </summary>
    [Obsolete("deprecated on 8/26/2022 use Immediate property instead (note meaning is reversed)")]
    public static PropertyName ImmediateMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionVttConverter_ImmediateMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading the Immediate getter that replaces ImmediateMode.
    /// </summary>
    public static PropertyName Immediate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionVttConverter_Immediate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading this class's CaptionXDS getter.
    /// </summary>
    public static PropertyName CaptionXDS {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionVttConverter_CaptionXDS_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

  public partial class CiemConverter : SubtitleConverter {
    /// <summary>
    /// This level's native pointer, typed as CiemConverter, used by getCPtr and Dispose.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Forwards the pointer, upcast to SubtitleConverter, together with the ownership flag, and
    /// keeps the original for itself.
    /// </summary>
    public CiemConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_CiemConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero handle; otherwise it returns the pointer typed for this level.
    /// </summary>
    public static HandleRef getCPtr(CiemConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through its own delete function when owning, then clears the handle and calls
    /// SubtitleConverter's Dispose inside the same lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_CiemConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Same fetch, wrap and check sequence, reading the SourceIsCaptions getter.
    /// </summary>
    public static PropertyName SourceIsCaptions {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SourceIsCaptions_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// EnableCaptionOutput and EnableBitmapOutput are independent keys with separate native
    /// getters.
    /// </summary>
    public static PropertyName EnableCaptionOutput {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_EnableCaptionOutput_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableBitmapOutput {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_EnableBitmapOutput_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same sequence, reading the DropFrame getter.
    /// </summary>
    public static PropertyName DropFrame {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_DropFrame_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// CaptionRetimeRate, CaptionOffsetTime and CaptionRetimeStartTime each read their own native
    /// getter and return a new non-owning wrapper on every read.
    /// </summary>
    public static PropertyName CaptionRetimeRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_CaptionRetimeRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CaptionOffsetTime {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_CaptionOffsetTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CaptionRetimeStartTime {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_CaptionRetimeStartTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}

}
