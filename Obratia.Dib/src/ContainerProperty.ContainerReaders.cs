/*
 * Managed wrappers for a family of native container-reader objects, each exposed as a subclass of
 * ContainerProperty.ContainerReader that keeps its own native pointer beside the upcast pointer
 * given to the base class. A wrapper is made either around an existing native pointer, with the
 * caller saying whether it owns it, or by a parameterless constructor that allocates a new native
 * object and takes ownership. Dispose frees the native object only when this wrapper owns it,
 * clears its own handle, and then always chains to the base Dispose under the same lock. The
 * static PropertyName getters return non-owning wrappers around native property names. After each
 * native call the code checks for a pending native exception and rethrows it in managed code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class ContainerProperty : IDisposable {
  public partial class CompositionContainerReader : ContainerProperty.ContainerReader {
    /// <summary>
    /// Hides the base class's handle because this class keeps the pointer to the derived native
    /// object, while the base receives the pointer produced by the upcast call in the constructor.
    /// The two can differ in value, so each class must pass its own handle to its own native
    /// functions.
    /// </summary>
    private new HandleRef swigCPtr;

    /// <summary>
    /// Wraps an existing native pointer. The base is given the upcast form of cPtr, and this class
    /// keeps cPtr itself. cMemoryOwn decides whether Dispose will delete the native object; pass
    /// false for pointers that something else frees.
    /// </summary>
    public CompositionContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_CompositionContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      // HandleRef ties the pointer to this wrapper, so the wrapper is not collected while a native
      // call that receives this handle is still running.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets other wrappers pass this object to native functions. A null argument yields a zero
    /// handle rather than throwing, so native code receives a null pointer.
    /// </summary>
    public new static HandleRef getCPtr(CompositionContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Must stay safe to call more than once. After the first call the handle is zero, so later
    /// calls skip the delete and go straight to the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking on the instance keeps two threads from both seeing a non-zero handle and deleting
      // the same native object twice.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // Only an owning wrapper deletes. A wrapper built with cMemoryOwn false just drops its
          // handle.
          if (swigCMemOwn) {
            // The inherited ownership flag is cleared before the delete, so it already reads false
            // when base.Dispose runs below.
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_CompositionContainerReader(swigCPtr);
          }
          // Zeroing the handle makes later getCPtr calls return a null pointer instead of one that
          // refers to freed memory.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Always runs, whether or not this level deleted anything, so the base class can release
        // its own state.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The members take the implicit values 0 to 4 in declaration order, and Unknown is the default
    /// value. Inserting or reordering members changes the numbers stored in any existing value.
    /// </summary>
    public enum TrimModeType {
      Unknown,
      OriginRollOut,
      GopBoundary,
      CloseGop,
      ReEncodeFrameAccurate
    }

    /// <summary>
    /// Each read makes a new native call and returns a new wrapper, so two reads give separate
    /// PropertyName objects rather than one cached instance.
    /// </summary>
    public static PropertyName Composition {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CompositionContainerReader_Composition_get();
        // The false flag means this PropertyName does not own the native name and will not free
        // it. A zero pointer becomes null instead of a wrapper around nothing.
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The native call cannot throw across the boundary, so any error it recorded is checked
        // here and rethrown before the result is returned.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TrimMode {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CompositionContainerReader_TrimMode_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a new native object and passes true, so this wrapper owns it and Dispose will
    /// delete it.
    /// </summary>
    public CompositionContainerReader() : this(ModulePINVOKE.new_ContainerProperty_CompositionContainerReader(), true) {
      // Runs after the chained constructor has wrapped the new pointer. An error recorded during
      // native allocation surfaces here as a managed exception.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Same ownership and disposal pattern as the composition reader, with one property name of its
  /// own.
  /// </summary>
  public class DamfContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to the base and the raw pointer is kept here. Mixing them up would
    /// send the wrong address to the native functions of one level.
    /// </summary>
    public DamfContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_DamfContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for null, so callers may pass an absent reader to native code without
    /// a check.
    /// </summary>
    public new static HandleRef getCPtr(DamfContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Idempotent: the zeroed handle makes a second call skip the native delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Reached only when this wrapper still holds ownership, and the flag was cleared just
            // before, so the object is freed at most once through this path.
            ModulePINVOKE.delete_ContainerProperty_DamfContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns a non-owning wrapper, or null when the native side hands back a zero pointer.
    /// </summary>
    public static PropertyName EditFrameDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_DamfContainerReader_EditFrameDuration_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning construction. Dispose, or the base class's cleanup, must run to free the native
    /// object.
    /// </summary>
    public DamfContainerReader() : this(ModulePINVOKE.new_ContainerProperty_DamfContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Follows the shared wrapper pattern and exposes two property names.
  /// </summary>
  public class DashContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    /// <summary>
    /// cMemoryOwn false leaves freeing to whoever created the native object. true moves that job to
    /// this wrapper.
    /// </summary>
    public DashContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_DashContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public new static HandleRef getCPtr(DashContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock on the instance serializes concurrent disposal, and the handle is reset whether or
    /// not a delete took place.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_DashContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Fetched fresh from native code on every access, and the pending-exception check runs before
    /// the value is returned.
    /// </summary>
    public static PropertyName FixedEventPreroll {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_DashContainerReader_FixedEventPreroll_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A null result means the native getter returned a zero pointer, so callers should be ready
    /// for null.
    /// </summary>
    public static PropertyName AssumeRelativeSpliceTimes {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_DashContainerReader_AssumeRelativeSpliceTimes_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates natively and owns the result. A failure recorded during allocation is rethrown by
    /// the check in the body.
    /// </summary>
    public DashContainerReader() : this(ModulePINVOKE.new_ContainerProperty_DashContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Same wrapper pattern, with a single property name.
  /// </summary>
  public class DcpSubtitleContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    public DcpSubtitleContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_DcpSubtitleContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A disposed reader yields a zero handle here, because Dispose replaces the stored handle.
    /// </summary>
    public new static HandleRef getCPtr(DcpSubtitleContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes only when owning, then always chains to the base class under the same lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_DcpSubtitleContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The returned PropertyName never owns the native name, so disposing it does not free the
    /// name.
    /// </summary>
    public static PropertyName SubtitleSegmentation {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_DcpSubtitleContainerReader_SubtitleSegmentation_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor: the true flag means Dispose deletes the native object.
    /// </summary>
    public DcpSubtitleContainerReader() : this(ModulePINVOKE.new_ContainerProperty_DcpSubtitleContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Same wrapper pattern, exposing three property names.
  /// </summary>
  public class DirectShowContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    public DirectShowContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_DirectShowContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Gives native calls the derived pointer, not the upcast one held by the base class.
    /// </summary>
    public new static HandleRef getCPtr(DirectShowContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Repeated calls are harmless: once the handle is zero, only base.Dispose runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_DirectShowContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Like the other getters, this converts a zero native pointer to null.
    /// </summary>
    public static PropertyName Identify {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_DirectShowContainerReader_Identify_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A non-owning wrapper is returned, and any pending native error is thrown before it reaches
    /// the caller.
    /// </summary>
    public static PropertyName AlwaysUseVirtualFlip {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_DirectShowContainerReader_AlwaysUseVirtualFlip_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Each access makes a new native call and allocates a new wrapper.
    /// </summary>
    public static PropertyName ForceDecoder {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_DirectShowContainerReader_ForceDecoder_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native object. The pending-exception check follows the allocation.
    /// </summary>
    public DirectShowContainerReader() : this(ModulePINVOKE.new_ContainerProperty_DirectShowContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Same wrapper pattern, with one property name.
  /// </summary>
  public class DolbyAtmosContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    /// <summary>
    /// Keeps both pointer forms: the upcast one for the base and cPtr for this class's own native
    /// calls.
    /// </summary>
    public DolbyAtmosContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_DolbyAtmosContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public new static HandleRef getCPtr(DolbyAtmosContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Clears the ownership flag before deleting and zeroes the handle afterwards, so a second
    /// Dispose cannot free the object again.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_DolbyAtmosContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns null when the native getter yields a zero pointer, and otherwise a wrapper that does
    /// not own the name.
    /// </summary>
    public static PropertyName EditFrameDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_DolbyAtmosContainerReader_EditFrameDuration_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The true ownership flag makes this wrapper responsible for the native object.
    /// </summary>
    public DolbyAtmosContainerReader() : this(ModulePINVOKE.new_ContainerProperty_DolbyAtmosContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Has no property names of its own here, only construction, handle access and disposal.
  /// </summary>
  public class DolbyVisionContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    public DolbyVisionContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_DolbyVisionContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument maps to a zero handle.
    /// </summary>
    public new static HandleRef getCPtr(DolbyVisionContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock covers the check, the delete and the handle reset together, so concurrent callers
    /// see a consistent state.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_DolbyVisionContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owning constructor; native errors raised during allocation are rethrown in the body.
    /// </summary>
    public DolbyVisionContainerReader() : this(ModulePINVOKE.new_ContainerProperty_DolbyVisionContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Carries no property names of its own here.
  /// </summary>
  public class DpxContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    /// <summary>
    /// Pass false for cMemoryOwn when the native object is freed elsewhere, or it will be deleted
    /// twice.
    /// </summary>
    public DpxContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_DpxContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public new static HandleRef getCPtr(DpxContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The delete happens only while ownership is held, and the base Dispose always runs
    /// afterwards.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_DpxContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Allocates and owns a native object.
    /// </summary>
    public DpxContainerReader() : this(ModulePINVOKE.new_ContainerProperty_DpxContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Has no property names of its own here.
  /// </summary>
  public class DvContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    public DvContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_DvContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the stored handle, which is zero after disposal.
    /// </summary>
    public new static HandleRef getCPtr(DvContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The zeroed handle makes this method idempotent.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_DvContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owning constructor; a pending native exception is rethrown once the wrapper exists.
    /// </summary>
    public DvContainerReader() : this(ModulePINVOKE.new_ContainerProperty_DvContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Same wrapper pattern, with the largest set of property names in this group.
  /// </summary>
  public class EdlContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    /// <summary>
    /// The base receives the upcast pointer, and this class keeps cPtr for its own native
    /// functions.
    /// </summary>
    public EdlContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_EdlContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public new static HandleRef getCPtr(EdlContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Frees the native object only when owning, then defers to the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_EdlContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each getter here returns a non-owning wrapper, or null for a zero pointer.
    /// </summary>
    public static PropertyName DisableChaining {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_EdlContainerReader_DisableChaining_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A new wrapper is made on every read, so references obtained by separate reads are not the
    /// same object.
    /// </summary>
    public static PropertyName SearchPath {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_EdlContainerReader_SearchPath_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The pending-exception check runs after the wrapper is built but before it is returned.
    /// </summary>
    public static PropertyName BlackSynthesis {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_EdlContainerReader_BlackSynthesis_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns null when the native getter yields a zero pointer.
    /// </summary>
    public static PropertyName SmilManufacturer {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_EdlContainerReader_SmilManufacturer_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A non-owning PropertyName, so its lifetime does not control the native name.
    /// </summary>
    public static PropertyName UseSOM {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_EdlContainerReader_UseSOM_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Fetched fresh from native code on every access.
    /// </summary>
    public static PropertyName GroupMedia {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_EdlContainerReader_GroupMedia_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Any error recorded by the native getter is rethrown here instead of returning a value.
    /// </summary>
    public static PropertyName DeferredBegin {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_EdlContainerReader_DeferredBegin_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates and owns a new native object.
    /// </summary>
    public EdlContainerReader() : this(ModulePINVOKE.new_ContainerProperty_EdlContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Has no property names of its own here.
  /// </summary>
  public class FlacContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    /// <summary>
    /// The ownership flag passed here decides whether Dispose deletes the native object.
    /// </summary>
    public FlacContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_FlacContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public new static HandleRef getCPtr(FlacContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Serialized by the instance lock and safe to repeat, because the handle is zeroed.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_FlacContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owning constructor with a pending-exception check after allocation.
    /// </summary>
    public FlacContainerReader() : this(ModulePINVOKE.new_ContainerProperty_FlacContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Has no property names of its own here.
  /// </summary>
  public class FlvContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    public FlvContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_FlvContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument gives a zero handle for native calls.
    /// </summary>
    public new static HandleRef getCPtr(FlvContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes when owning, resets the handle, then always calls base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_FlvContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates a native object that this wrapper owns.
    /// </summary>
    public FlvContainerReader() : this(ModulePINVOKE.new_ContainerProperty_FlvContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Has no property names of its own here.
  /// </summary>
  public class GifContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    public GifContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_GifContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the derived-class pointer, or zero for null or a disposed wrapper.
    /// </summary>
    public new static HandleRef getCPtr(GifContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The ownership flag is cleared before the delete, so the base class sees it as false.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_GifContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Allocates natively and takes ownership.
    /// </summary>
    public GifContainerReader() : this(ModulePINVOKE.new_ContainerProperty_GifContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Has no property names of its own here.
  /// </summary>
  public class GxfContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    /// <summary>
    /// Keeps cPtr for this class, while the base holds the upcast form.
    /// </summary>
    public GxfContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_GxfContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public new static HandleRef getCPtr(GxfContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Idempotent disposal guarded by the instance lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_GxfContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owning constructor; native allocation errors surface as managed exceptions.
    /// </summary>
    public GxfContainerReader() : this(ModulePINVOKE.new_ContainerProperty_GxfContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Has no property names of its own here.
  /// </summary>
  public class HlsContainerReader : ContainerProperty.ContainerReader {
    private new HandleRef swigCPtr;

    public HlsContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_HlsContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Yields a zero handle for null input.
    /// </summary>
    public new static HandleRef getCPtr(HlsContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes only while owning, and the base Dispose runs in every case.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_HlsContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a new native object.
    /// </summary>
    public HlsContainerReader() : this(ModulePINVOKE.new_ContainerProperty_HlsContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class IndexContainerReader : ContainerProperty.ContainerReader {
    /// <summary>
    /// Hides the base handle and holds the pointer to the derived native object.
    /// </summary>
    private new HandleRef swigCPtr;

    /// <summary>
    /// Wraps an existing native pointer. Ownership follows cMemoryOwn exactly as in the other
    /// readers.
    /// </summary>
    public IndexContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_IndexContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null reader maps to a zero handle.
    /// </summary>
    public new static HandleRef getCPtr(IndexContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Frees the native object at most once through this path, then chains to the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_IndexContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns a non-owning wrapper, or null for a zero native pointer, after checking for a
    /// pending native error.
    /// </summary>
    public static PropertyName ContainerType {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_IndexContainerReader_ContainerType_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Fetched from native code on each access and never cached.
    /// </summary>
    public static PropertyName ContainerPath {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_IndexContainerReader_ContainerPath_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}

}
