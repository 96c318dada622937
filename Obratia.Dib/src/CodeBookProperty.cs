/*
 * Wraps native objects behind managed classes. Each class holds a pointer to its native object and
 * a flag saying whether the wrapper owns it, and frees the object at most once, through Dispose or
 * the finalizer. Default constructors ask ModulePINVOKE to create a native object and take
 * ownership of it. Static PropertyName getters return wrappers that do not own their native
 * objects. The nested converter and filter classes form a MediaFilter hierarchy: each level keeps
 * its own typed pointer and passes an upcast pointer to its base, and only the most derived level
 * deletes the native object.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  /// <summary>
  /// Pointer to the native object, wrapped in a HandleRef so this wrapper stays reachable while a
  /// native call that receives it is running. It is set to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Constructors that adopt an existing
  /// pointer decide this through cMemoryOwn.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without copying it. Pass true only if nothing else will free
  /// that object, or it will be deleted twice.
  /// </summary>
  public CodeBookProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a possibly null wrapper to native code. A null wrapper becomes a zero
  /// pointer instead of throwing.
  /// </summary>
  public static HandleRef getCPtr(CodeBookProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, so an owned native object is still released when the
  /// wrapper is collected.
  /// </summary>
  ~CodeBookProperty() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the native object is already released, so the finalizer would only
    // repeat a no-op.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is not consulted. Explicit disposal and finalization take the same path,
  /// and both only touch native memory.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // Serialises concurrent Dispose calls, for example a user call racing the finalizer, so the
    // delete cannot run twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so the object is never deleted a second
          // time even if this path is entered again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty(swigCPtr);
        }
        // Zeroing the handle makes every later Dispose skip the whole block. It also turns getCPtr
        // for this wrapper into a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a fresh native object and owns it, so disposing this wrapper deletes it.
  /// </summary>
  public CodeBookProperty() : this(ModulePINVOKE.new_CodeBookProperty(), true) {
    // Native code records errors as a pending exception instead of unwinding into managed code.
    // The check after each call turns that record into a managed throw.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Not tied to an outer CodeBookProperty instance. It manages its own native object through its
  /// own pointer and ownership flag.
  /// </summary>
  public class SelectableCompute : SelectableComputeSwigInterface, IDisposable {
    /// <summary>
    /// Values count up from zero: CPU is 0, GPU 1, Cuda 2, OpenCL 3, Metal 4. Reordering them
    /// changes the numbers.
    /// </summary>
    public enum ComputeModes {
      CPU,
      GPU,
      Cuda,
      OpenCL,
      Metal
    }

    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public SelectableCompute(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns this class's own pointer. For a null wrapper it returns a zero pointer.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.SelectableCompute obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    ~SelectableCompute() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Same release rule as the outer class: delete only if owned, then zero the handle. It uses
    /// the native delete for this type.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SelectableCompute(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Hidden from editor completion because the member exists for native interface plumbing, not
    /// for direct use.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef SelectableComputeSwigInterface.GetInterfaceCPtr() {
      // Asks native code to convert the raw object pointer into the pointer for
      // SelectableComputeSwigInterface. Wrapping the result with this keeps the wrapper alive
      // during later calls.
      return new HandleRef(this, ModulePINVOKE.CodeBookProperty_SelectableCompute_SelectableComputeSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Each read asks native code for the property name object and wraps it anew, so two reads give
    /// two distinct wrappers.
    /// </summary>
    public static PropertyName ComputeMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SelectableCompute_ComputeMode_get();
        // The wrapper is built with ownership false, so disposing or finalizing it never deletes
        // the native name. A zero pointer yields null.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The pending check comes after wrapping. If it throws, the discarded wrapper owns
        // nothing, so nothing is freed.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as ComputeMode: a non-owning wrapper, null for a zero pointer, and a throw if
    /// native code left an exception pending.
    /// </summary>
    public static PropertyName DeviceIndex {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SelectableCompute_DeviceIndex_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Native creation and ownership as in the outer default constructor, but through this type's
    /// native constructor.
    /// </summary>
    public SelectableCompute() : this(ModulePINVOKE.new_CodeBookProperty_SelectableCompute(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Root of the filter and converter hierarchy. Subclasses share its ownership flag and chain
  /// their Dispose into this one.
  /// </summary>
  public class MediaFilter : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// Protected so that each subclass can test and clear it. There is one flag per object, set
    /// only here, even when the wrapper is three levels deep.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Subclasses reach here with an upcast pointer, so this level's handle may differ from the
    /// pointer the subclass stores.
    /// </summary>
    public MediaFilter(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.MediaFilter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    ~MediaFilter() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// When a subclass calls this, the flag is already false, so this level only zeroes its own
    /// handle and never deletes the upcast pointer.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MediaFilter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Static and non-owning like every PropertyName getter here. The getter is the same for all
    /// instances.
    /// </summary>
    public static PropertyName OutputFormat {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFilter_OutputFormat_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UsingHardwareAcceleration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFilter_UsingHardwareAcceleration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Used when a plain MediaFilter is created directly. Subclasses use their own native
    /// constructors instead.
    /// </summary>
    public MediaFilter() : this(ModulePINVOKE.new_CodeBookProperty_MediaFilter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Adds nothing but its own native type. Creation and deletion go through the VideoFilter native
  /// calls.
  /// </summary>
  public class VideoFilter : MediaFilter {
    /// <summary>
    /// Private, so it does not clash with MediaFilter's field. Each level of an object holds its
    /// own view of the pointer.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base constructor runs first and receives the pointer converted to MediaFilter, together
    /// with the ownership flag. This level then stores the unconverted pointer.
    /// </summary>
    public VideoFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VideoFilter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the VideoFilter pointer, not the upcast one held by MediaFilter. Native calls that
    /// expect a VideoFilter need this one.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.VideoFilter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the most derived native type first, then lets the base clean up its handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Clearing the shared flag here is what stops MediaFilter.Dispose from deleting the
            // same object again through its upcast pointer.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VideoFilter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Still called when this level's handle is already zero, so the base handle is always
        // zeroed. The lock is re-entrant, so the nested lock in the base succeeds.
        base.Dispose(disposing);
      }
    }

    public VideoFilter() : this(ModulePINVOKE.new_CodeBookProperty_VideoFilter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Same two-level pattern as VideoFilter, with the AudioFilter native create, upcast and delete
  /// calls.
  /// </summary>
  public class AudioFilter : MediaFilter {
    private HandleRef swigCPtr;

    public AudioFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioFilter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.AudioFilter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioFilter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public AudioFilter() : this(ModulePINVOKE.new_CodeBookProperty_AudioFilter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Same two-level pattern as VideoFilter, with the SubtitleFilter native create, upcast and
  /// delete calls.
  /// </summary>
  public class SubtitleFilter : MediaFilter {
    private HandleRef swigCPtr;

    public SubtitleFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SubtitleFilter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.SubtitleFilter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SubtitleFilter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public SubtitleFilter() : this(ModulePINVOKE.new_CodeBookProperty_SubtitleFilter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Middle level: it is both a MediaFilter subclass and the base of every converter below.
  /// </summary>
  public class MediaConverter : MediaFilter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Subclasses pass a pointer already upcast to MediaConverter. This constructor upcasts it once
    /// more for MediaFilter.
    /// </summary>
    public MediaConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MediaConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.MediaConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Reached from a derived converter, the flag is already false, so only the handle is zeroed
    /// before MediaFilter does the same.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MediaConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public MediaConverter() : this(ModulePINVOKE.new_CodeBookProperty_MediaConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Three levels deep. Dispose here deletes the object, then MediaConverter and MediaFilter each
  /// zero their own handle with the flag already false.
  /// </summary>
  public class BitmapVideoConverter : MediaConverter {
    private HandleRef swigCPtr;

    public BitmapVideoConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_BitmapVideoConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.BitmapVideoConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Example: with an owned instance, the first Dispose makes one native delete and zeroes three
    /// handles. A second Dispose finds every handle zero and does nothing.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_BitmapVideoConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Separate from TimeCodeBitmapConverter.FrameDuration. Each reads its own native getter, so
    /// the two names need not match.
    /// </summary>
    public static PropertyName FrameDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BitmapVideoConverter_FrameDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeScale {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BitmapVideoConverter_TimeScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every property name here, it is returned as a non-owning wrapper.
    /// </summary>
    public static PropertyName VariableFrameDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BitmapVideoConverter_VariableFrameDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The native create is followed by the usual pending-exception check.
    /// </summary>
    public BitmapVideoConverter() : this(ModulePINVOKE.new_CodeBookProperty_BitmapVideoConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Converter with three property names of its own. Creation and disposal follow the three-level
  /// pattern.
  /// </summary>
  public class CaptionSubtitleConverter : MediaConverter {
    private HandleRef swigCPtr;

    public CaptionSubtitleConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_CaptionSubtitleConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.CaptionSubtitleConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_CaptionSubtitleConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Same non-owning, null-on-zero behaviour as the other property name getters.
    /// </summary>
    public static PropertyName InsertReorderer {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionSubtitleConverter_InsertReorderer_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AribAncType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionSubtitleConverter_AribAncType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName C608Field {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CaptionSubtitleConverter_C608Field_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public CaptionSubtitleConverter() : this(ModulePINVOKE.new_CodeBookProperty_CaptionSubtitleConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Converter with its own native type and two property names, disposed like the other converters.
  /// </summary>
  public class SubtitleCaptionConverter : MediaConverter {
    private HandleRef swigCPtr;

    public SubtitleCaptionConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SubtitleCaptionConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.SubtitleCaptionConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SubtitleCaptionConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read gives a new non-owning PropertyName.
    /// </summary>
    public static PropertyName SccFieldType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleCaptionConverter_SccFieldType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Null if native code returns a zero pointer.
    /// </summary>
    public static PropertyName FormatTo {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleCaptionConverter_FormatTo_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public SubtitleCaptionConverter() : this(ModulePINVOKE.new_CodeBookProperty_SubtitleCaptionConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Converter with one property name and a nested enum for its values.
  /// </summary>
  public class MetadataMergeConverter : MediaConverter {
    private HandleRef swigCPtr;

    public MetadataMergeConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MetadataMergeConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.MetadataMergeConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MetadataMergeConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Another non-owning PropertyName getter, read from this converter's own native getter.
    /// </summary>
    public static PropertyName MergeMethod {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataMergeConverter_MergeMethod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public MetadataMergeConverter() : this(ModulePINVOKE.new_CodeBookProperty_MetadataMergeConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Values count up from zero: Primary is 0, Secondary 1, Merge 2.
    /// </summary>
    public enum MergeMethodType {
      Primary,
      Secondary,
      Merge
    }
  }

  /// <summary>
  /// Converter with three property names and its own engine enum.
  /// </summary>
  public class SttConverter : MediaConverter {
    private HandleRef swigCPtr;

    public SttConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SttConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.SttConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SttConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read asks native code again and returns a new wrapper that does not own the name.
    /// </summary>
    public static PropertyName EngineType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SttConverter_EngineType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CommandLine {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SttConverter_CommandLine_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Url {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SttConverter_Url_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The native create is followed by the usual pending-exception check.
    /// </summary>
    public SttConverter() : this(ModulePINVOKE.new_CodeBookProperty_SttConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// ET_CMU_SPHINX is pinned to 0 and the rest count up from it, so ET_OBRATIA_CLOUD is 3. Append
    /// new engines at the end to keep existing numbers.
    /// </summary>
    public enum ENGINE_TYPE {
      ET_CMU_SPHINX = 0,
      ET_WATSON,
      ET_APPTECK,
      ET_OBRATIA_CLOUD
    }

  }

  /// <summary>
  /// Converter with the most property names in this file. The getters share one pattern, each
  /// calling its own native getter.
  /// </summary>
  public class TimeCodeBitmapConverter : MediaConverter {
    private HandleRef swigCPtr;

    public TimeCodeBitmapConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_TimeCodeBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.TimeCodeBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_TimeCodeBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Separate from BitmapVideoConverter.FrameDuration, because it calls a different native
    /// getter.
    /// </summary>
    public static PropertyName FrameDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TimeCodeBitmapConverter_FrameDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeScale {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TimeCodeBitmapConverter_TimeScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Non-owning, and null when native code returns a zero pointer.
    /// </summary>
    public static PropertyName BitmapWidth {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TimeCodeBitmapConverter_BitmapWidth_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BitmapHeight {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TimeCodeBitmapConverter_BitmapHeight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as the other getters, with the exception check after wrapping.
    /// </summary>
    public static PropertyName StringForegroundColor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TimeCodeBitmapConverter_StringForegroundColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName StringBackgroundColor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TimeCodeBitmapConverter_StringBackgroundColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RegionBackgroundColor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TimeCodeBitmapConverter_RegionBackgroundColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FontSize {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TimeCodeBitmapConverter_FontSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Each read gives a new non-owning PropertyName.
    /// </summary>
    public static PropertyName InitialTimeCode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TimeCodeBitmapConverter_InitialTimeCode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The native create is followed by the usual pending-exception check.
    /// </summary>
    public TimeCodeBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_TimeCodeBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class MetadataBitmapConverter : MediaConverter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Hands MediaConverter the pointer upcast for this type, then keeps the unconverted pointer in
    /// its own private field, as its sibling converters do.
    /// </summary>
    public MetadataBitmapConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
  }

}
}
