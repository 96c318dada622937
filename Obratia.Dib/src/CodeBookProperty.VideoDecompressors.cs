/*
 * Wraps a family of native video decompressor objects as managed classes nested in
 * CodeBookProperty, each deriving from VideoDecompressor. Every wrapper keeps its own native
 * pointer in a HandleRef. Its constructor passes an upcast pointer to the base, so the base part
 * reaches the same object through the VideoDecompressor view. The cMemoryOwn flag controls
 * ownership: wrappers made by the parameterless constructors own their native object and delete it
 * in Dispose, while wrappers built around an existing pointer with false leave it alone. After
 * each native call the code polls ModulePINVOKE's pending-exception slot and rethrows, and static
 * PropertyName getters expose native property keys as non-owning wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  /// <summary>
  /// Managed handle for one native decompressor object. The base class holds the upcast pointer and
  /// this class holds the derived one, both taken from the same cPtr.
  /// </summary>
  public class NvidiaDecompressor : CodeBookProperty.VideoDecompressor {
    /// <summary>
    /// Derived-type pointer used for the delete call and returned by getCPtr. It is zeroed in
    /// Dispose, so a zero handle marks a wrapper whose native side is released or that was built
    /// from a zero pointer.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Lets other wrappers pass this object to native calls. A null argument becomes a zero handle,
    /// so the native side receives a null pointer instead of this method throwing.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.NvidiaDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Releases the native object at most once. The zero-handle check and the cleared ownership
    /// flag make any second call skip the delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locks on the instance so two threads calling Dispose together cannot both pass the handle
      // check and delete twice.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Only an owning wrapper deletes. One built with cMemoryOwn false just forgets its
          // pointer and leaves the native object to its real owner.
          if (swigCMemOwn) {
            // Cleared before the delete, so even if the native call throws, a later Dispose cannot
            // delete the same object again.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_NvidiaDecompressor(swigCPtr);
          }
          // Zeroed whether or not this wrapper owned the object, so getCPtr afterwards yields a
          // null pointer rather than a stale one.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Called on every path, including when the handle was already zero, and always after this
        // class's own delete, so the base part gets its cleanup too.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Static key naming a native property of this decompressor kind. Each read calls the native
    /// getter again and builds a fresh PropertyName around the pointer it returns.
    /// </summary>
    public static PropertyName PreferredDeviceId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaDecompressor_PreferredDeviceId_get();
        // The false flag marks the PropertyName as not owning the native key, so disposing the
        // returned object is not meant to free it. A zero pointer comes back as null.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The native getter reports failure through ModulePINVOKE's pending-exception slot, which
        // is polled here. If it is set, ret is dropped and the stored exception is thrown instead.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Wraps an existing native pointer. The base receives the pointer converted by the upcast
    /// call, this class keeps cPtr unchanged, and cMemoryOwn decides whether Dispose deletes it.
    /// </summary>
    public NvidiaDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_NvidiaDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Creates a new native decompressor and passes true, so this wrapper owns it and its Dispose
    /// deletes it.
    /// </summary>
    public NvidiaDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_NvidiaDecompressor(), true) {
      // Polled only after both constructors have run. If native creation reported an error, the
      // exception escapes the constructor and the caller never receives the wrapper.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Same owning-wrapper pattern as the class above, but it declares no static property keys of its
  /// own.
  /// </summary>
  public class Ffv1Decompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast call in the base initializer runs before this body, so the base is fully built
    /// before swigCPtr is assigned.
    /// </summary>
    public Ffv1Decompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_Ffv1Decompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the derived-type handle rather than the base's upcast one, which is the form this
    /// type's own native functions take.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.Ffv1Decompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same release order: delete the native object through the derived pointer if owned, zero the
    /// handle, then run the base cleanup.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_Ffv1Decompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owning constructor: the new native object is deleted when this wrapper is disposed.
    /// </summary>
    public Ffv1Decompressor() : this(ModulePINVOKE.new_CodeBookProperty_Ffv1Decompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Another owning wrapper with no extra keys, so all configuration passes through the base type's
  /// members.
  /// </summary>
  public class HapDecompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public HapDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_HapDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.HapDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock, ownership check and zeroing follow the same sequence, so repeated Dispose calls on
    /// this wrapper are harmless.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_HapDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// With true passed, the native object lives until Dispose runs on this wrapper.
    /// </summary>
    public HapDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_HapDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public partial class SpeedHqDecompressor : CodeBookProperty.VideoDecompressor {
    /// <summary>
    /// Holds the derived pointer for this partial class; the other members of the class are
    /// declared in its other parts.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Accepts a pointer created elsewhere. The base gets the upcast form together with the
    /// ownership flag, and this part keeps cPtr.
    /// </summary>
    public SpeedHqDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SpeedHqDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

  }

  /// <summary>
  /// Wrapper for another decompressor kind; its structure matches the plain wrappers above, with no
  /// property keys.
  /// </summary>
  public class MainConceptH264Decompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public MainConceptH264Decompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MainConceptH264Decompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// With a null argument this returns a zero HandleRef whose wrapper reference is also null, so
    /// nothing is kept alive for the call.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.MainConceptH264Decompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The ownership flag is read and cleared inside the lock, so only one caller can ever see it
    /// true.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MainConceptH264Decompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owning constructor; disposing this wrapper deletes the native decompressor it creates.
    /// </summary>
    public MainConceptH264Decompressor() : this(ModulePINVOKE.new_CodeBookProperty_MainConceptH264Decompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Same pattern as the preceding wrapper, applied to a different native decompressor type.
  /// </summary>
  public class MainConceptH265Decompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public MainConceptH265Decompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MainConceptH265Decompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.MainConceptH265Decompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The handle is reset after the delete, so a disposed wrapper reports a zero pointer to any
    /// later getCPtr call.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MainConceptH265Decompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The pending check runs after the pointer constructor has already stored the handle, so a
    /// thrown error still leaves an owning object for Dispose to clean up.
    /// </summary>
    public MainConceptH265Decompressor() : this(ModulePINVOKE.new_CodeBookProperty_MainConceptH265Decompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Plain owning wrapper; like the others it exposes no settings beyond the base type.
  /// </summary>
  public class QuickSyncDecompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public QuickSyncDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_QuickSyncDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.QuickSyncDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the derived pointer, not the base's upcast one, so the native destructor for
    /// this exact type is the one called.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_QuickSyncDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public QuickSyncDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_QuickSyncDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Wrapper whose layout and disposal follow the same steps as the other plain decompressors.
  /// </summary>
  public class MainConceptDvDecompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public MainConceptDvDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MainConceptDvDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.MainConceptDvDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs base.Dispose inside the same lock, so base cleanup cannot interleave with another
    /// Dispose on this instance.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MainConceptDvDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public MainConceptDvDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_MainConceptDvDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public partial class DvcSDDecompressor : CodeBookProperty.VideoDecompressor {
    /// <summary>
    /// Declared with new, which hides any inherited member of the same name. Inside this class
    /// every use of swigCPtr means this field.
    /// </summary>
    private new HandleRef swigCPtr;

    public DvcSDDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DvcSDDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.DvcSDDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Reads and clears this class's own swigCPtr, which is the field declared with new above.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DvcSDDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public DvcSDDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_DvcSDDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Plain owning wrapper for another native decompressor type.
  /// </summary>
  public class JpegDecompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public JpegDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_JpegDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.JpegDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_JpegDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// If creation fails after the native call, the pending-exception check turns that failure into
    /// a managed exception here.
    /// </summary>
    public JpegDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_JpegDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Same structure as the wrapper above; it has no static keys.
  /// </summary>
  public class PngDecompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public PngDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_PngDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.PngDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// A wrapper built with cMemoryOwn false reaches only the zeroing step and the base call, never
    /// the delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_PngDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public PngDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_PngDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Decompressor wrapper that also publishes three static property keys for configuring it through
  /// PropertyName.
  /// </summary>
  public class MainConceptMpeg2Decompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public MainConceptMpeg2Decompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Decompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.MainConceptMpeg2Decompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MainConceptMpeg2Decompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Key for a metadata-related setting. Like the other getters it yields null when the native
    /// side returns no key.
    /// </summary>
    public static PropertyName DisableMetadata {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Decompressor_DisableMetadata_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for a per-frame flushing setting. It is re-fetched from native code on every read, so
    /// cache it if it is read often.
    /// </summary>
    public static PropertyName FlushEveryFrame {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Decompressor_FlushEveryFrame_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for a deinterlacing setting. The returned PropertyName does not own the native key.
    /// </summary>
    public static PropertyName Deinterlace {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Decompressor_Deinterlace_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public MainConceptMpeg2Decompressor() : this(ModulePINVOKE.new_CodeBookProperty_MainConceptMpeg2Decompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Plain wrapper; ownership and disposal behave as in the classes above.
  /// </summary>
  public class MainConceptMpeg4Part2Decompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public MainConceptMpeg4Part2Decompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MainConceptMpeg4Part2Decompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.MainConceptMpeg4Part2Decompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MainConceptMpeg4Part2Decompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a fresh native object.
    /// </summary>
    public MainConceptMpeg4Part2Decompressor() : this(ModulePINVOKE.new_CodeBookProperty_MainConceptMpeg4Part2Decompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Wrapper with two property keys and a nested enum of compute modes.
  /// </summary>
  public class MediaFoundationVideoDecompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public MediaFoundationVideoDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MediaFoundationVideoDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.MediaFoundationVideoDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MediaFoundationVideoDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Key for selecting the compute mode. This code does not itself check that any ComputeModes
    /// value matches it.
    /// </summary>
    public static PropertyName ComputeMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationVideoDecompressor_ComputeMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for choosing a device index. It is fetched the same way as the other keys.
    /// </summary>
    public static PropertyName DeviceIndex {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationVideoDecompressor_DeviceIndex_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public MediaFoundationVideoDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_MediaFoundationVideoDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Values are fixed explicitly, so reordering the members changes nothing. (ComputeModes)6 is
    /// D3D11, and (ComputeModes)1 has no named member but is still a legal value of the enum.
    /// </summary>
    public enum ComputeModes {
      CPU = 0,
      D3D9 = 5,
      D3D11 = 6
    }

  }

  /// <summary>
  /// Plain owning wrapper with no property keys.
  /// </summary>
  public class MatroxM705Decompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public MatroxM705Decompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MatroxM705Decompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.MatroxM705Decompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The ownership flag and handle are handled exactly as in the other wrappers, so disposing
    /// twice is a no-op the second time.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MatroxM705Decompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public MatroxM705Decompressor() : this(ModulePINVOKE.new_CodeBookProperty_MatroxM705Decompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Wrapper exposing five static keys that name native settings of this decompressor.
  /// </summary>
  public class FraunhoferJpegXsDecompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public FraunhoferJpegXsDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_FraunhoferJpegXsDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.FraunhoferJpegXsDecompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_FraunhoferJpegXsDecompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Thread-count key. A null result means the native getter returned no key.
    /// </summary>
    public static PropertyName Threads {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferJpegXsDecompressor_Threads_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key related to core allocation, returned as a non-owning PropertyName.
    /// </summary>
    public static PropertyName AllocCores {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferJpegXsDecompressor_AllocCores_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key naming a processors setting; each read creates a new wrapper object.
    /// </summary>
    public static PropertyName Processors {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferJpegXsDecompressor_Processors_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for a fast-mode switch, fetched from native code on each access.
    /// </summary>
    public static PropertyName EnableFastMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferJpegXsDecompressor_EnableFastMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for a resolution-discarding setting. A pending native error is thrown before any value
    /// is returned.
    /// </summary>
    public static PropertyName DiscardResolutions {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferJpegXsDecompressor_DiscardResolutions_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public FraunhoferJpegXsDecompressor() : this(ModulePINVOKE.new_CodeBookProperty_FraunhoferJpegXsDecompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Wrapper with four static keys and a nested log-level enum.
  /// </summary>
  public class FraunhoferH266Decompressor : CodeBookProperty.VideoDecompressor {
    private HandleRef swigCPtr;

    public FraunhoferH266Decompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_FraunhoferH266Decompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.FraunhoferH266Decompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_FraunhoferH266Decompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Threads key for this type. It is separate from the key of the same name on the preceding
    /// class because it comes from a different native getter.
    /// </summary>
    public static PropertyName Threads {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Decompressor_Threads_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Parse-delay key, returned as a non-owning wrapper.
    /// </summary>
    public static PropertyName ParseDelay {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Decompressor_ParseDelay_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for a picture-hash verification setting.
    /// </summary>
    public static PropertyName VerifyPictureHash {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Decompressor_VerifyPictureHash_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Log-level key. This code does not tie it to the LogLevels enum below.
    /// </summary>
    public static PropertyName LogLevel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Decompressor_LogLevel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor; the native object is freed when this wrapper is disposed.
    /// </summary>
    public FraunhoferH266Decompressor() : this(ModulePINVOKE.new_CodeBookProperty_FraunhoferH266Decompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Values are implicit and count up from 0: LL_SILENT is 0, LL_INFO is 3 and LL_DETAILS is 6.
    /// Inserting a member in the middle shifts every later value.
    /// </summary>
    public enum LogLevels {
      LL_SILENT,
      LL_ERROR,
      LL_WARNING,
      LL_INFO,
      LL_NOTICE,
      LL_VERBOSE,
      LL_DETAILS
    }

  }

}

}
