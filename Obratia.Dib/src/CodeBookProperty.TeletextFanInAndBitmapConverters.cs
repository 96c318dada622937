/*
 * Managed wrappers around native subtitle-converter objects, reached through ModulePINVOKE calls.
 * Each public parameterless constructor asks the native side to create an object, then hands that
 * pointer with ownership set to true to the (IntPtr, bool) constructor. That constructor gives the
 * base class an upcast pointer and keeps its own typed pointer in swigCPtr. Dispose deletes the
 * native object only while the inherited swigCMemOwn flag says this wrapper owns it, then clears
 * the handle and lets the base class release its part. Static PropertyName getters fetch native
 * property keys as non-owning wrappers, and every native call is followed by a check that rethrows
 * any error the native side recorded.
 */
namespace Obratia.Dib {
 using System;
 using System.Runtime.InteropServices;
 
 public partial class CodeBookProperty : IDisposable {
  public partial class CaptionFanInConverter : SubtitleFanInConverter {
    /// <summary>
    /// Chains to the (IntPtr, bool) constructor with ownership true, so disposing this wrapper will
    /// delete the native caption converter it just created.
    /// </summary>
    public CaptionFanInConverter() : this(ModulePINVOKE.new_CodeBookProperty_CaptionFanInConverter(), true) {
      // A native call cannot throw straight into managed code, so any error it recorded is
      // retrieved and thrown here; without this check a failed creation would leave a wrapper
      // holding a bad pointer and the error would surface at some later, unrelated call.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  
  }
  
  /// <summary>
  /// Wraps a native teletext fan-in converter and publishes the property keys it accepts (frame,
  /// page, character set, national option, VANC and VBI line numbers, fill type, start frame) as
  /// static members.
  /// </summary>
  public class TeletextFanInConverter : SubtitleFanInConverter {
    /// <summary>
    /// Pointer to the native object typed as this class; the HandleRef pairs it with this wrapper
    /// so the garbage collector cannot finalize the wrapper while a P/Invoke call that uses the
    /// pointer is still running.
    /// </summary>
    private HandleRef swigCPtr;
    
    /// <summary>
    /// The base class receives the pointer converted by the native upcast, because the address of
    /// the base part can differ from the derived address; this class keeps the original address for
    /// its own native calls, such as delete. cMemoryOwn decides whether Dispose frees the native
    /// object.
    /// </summary>
    public TeletextFanInConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    /// <summary>
    /// Lets callers pass null where a native pointer is expected: a null wrapper becomes a zero
    /// handle instead of causing a NullReferenceException.
    /// </summary>
    public static HandleRef getCPtr(TeletextFanInConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// The lock keeps two threads from disposing at once. The zero-handle check makes a second
    /// Dispose do nothing at this level, while base.Dispose still runs each time.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Wrappers built with cMemoryOwn false only borrow the native object, so they clear
          // their handle without deleting anything. The flag is cleared before the delete call, so
          // no path through this method can free the same object twice.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_TeletextFanInConverter(swigCPtr);
          }
          // Zeroing the handle after release makes later getCPtr calls return a zero pointer
          // rather than a dangling one.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs inside the lock and whether or not this level released anything, so the base class
        // always gets the chance to drop its own upcast pointer.
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Each read makes a fresh native call and builds a new PropertyName with ownership false, so
    /// disposing the returned key never frees the native key. If the native getter returns a zero
    /// pointer the result is null, so callers should check before use.
    /// </summary>
    public static PropertyName DropFrame { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_DropFrame_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as DropFrame: a separate native getter per key, a non-owning wrapper, null on a
    /// zero pointer, then the pending-exception check.
    /// </summary>
    public static PropertyName ChannelMap { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_ChannelMap_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The getter checks for a pending native error only after building the wrapper, so a failed
    /// native call throws here and the wrapper it built is never returned.
    /// </summary>
    public static PropertyName Page { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_Page_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Static members need no converter instance: the key can be read before any
    /// TeletextFanInConverter is constructed or after one is disposed.
    /// </summary>
    public static PropertyName CharacterSet { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_CharacterSet_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName NationalOption { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_NationalOption_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The VANC line keys are numbered 1 and 2, and each number has its own native getter, so
    /// adding another line means adding another getter of this same shape.
    /// </summary>
    public static PropertyName VancLine1 { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_VancLine1_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VancLine2 { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_VancLine2_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// VbiLine1 through VbiLine5 follow the same one-getter-per-number layout as the VANC keys and
    /// share no state with one another.
    /// </summary>
    public static PropertyName VbiLine1 { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_VbiLine1_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VbiLine2 { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_VbiLine2_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VbiLine3 { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_VbiLine3_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VbiLine4 { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_VbiLine4_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VbiLine5 { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_VbiLine5_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Values come back uncached; two reads give two distinct PropertyName objects that wrap
    /// whatever pointer the native getter returns each time.
    /// </summary>
    public static PropertyName FillType { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_FillType_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last teletext key; like the others, this getter throws a managed exception if the native
    /// side flagged an error during the call.
    /// </summary>
    public static PropertyName StartFrame { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletextFanInConverter_StartFrame_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Creates an owned native teletext converter; if creation recorded an error it is thrown here,
    /// after the wrapper already holds the pointer with ownership true.
    /// </summary>
    public TeletextFanInConverter() : this(ModulePINVOKE.new_CodeBookProperty_TeletextFanInConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  
  }
  
  /// <summary>
  /// Wraps a native DCP subtitle bitmap converter; it adds no property keys of its own, only
  /// construction, pointer access and disposal.
  /// </summary>
  public class DcpSubtitleBitmapConverter : SubtitleBitmapConverter {
    private HandleRef swigCPtr;
    
    /// <summary>
    /// As in the teletext wrapper, the base class gets the upcast address and this class keeps the
    /// derived address it uses for delete.
    /// </summary>
    public DcpSubtitleBitmapConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DcpSubtitleBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    /// <summary>
    /// A null argument maps to a zero handle, so the result can be passed to native code without a
    /// null check.
    /// </summary>
    public static HandleRef getCPtr(DcpSubtitleBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// Same disposal order as the other wrappers: delete the native object only if owned, clear the
    /// ownership flag first, zero the handle, then call base.Dispose under the same lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DcpSubtitleBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Ownership true means this wrapper is responsible for freeing the new native object, so it
    /// should be disposed once it is no longer needed.
    /// </summary>
    public DcpSubtitleBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_DcpSubtitleBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  
  }
  
  /// <summary>
  /// Wraps a native DVB subtitle bitmap converter with the same lifetime handling as the other
  /// bitmap converters and no extra property keys.
  /// </summary>
  public class DvbSubtitleBitmapConverter : SubtitleBitmapConverter {
    private HandleRef swigCPtr;
    
    /// <summary>
    /// cMemoryOwn false is for pointers borrowed from native code; such wrappers never delete the
    /// object they point to.
    /// </summary>
    public DvbSubtitleBitmapConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_DvbSubtitleBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    public static HandleRef getCPtr(DvbSubtitleBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// A second call finds a zero handle and skips the delete, so calling Dispose more than once
    /// frees the native object at most once.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_DvbSubtitleBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Throws, after the native create call, any error the native side recorded during
    /// construction.
    /// </summary>
    public DvbSubtitleBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_DvbSubtitleBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  
  }
  
  /// <summary>
  /// Wraps a native converter of the bitmap family named LambdaBitmapConverter; only lifetime and
  /// pointer handling are exposed here.
  /// </summary>
  public class LambdaBitmapConverter : SubtitleBitmapConverter {
    private HandleRef swigCPtr;
    
    /// <summary>
    /// Uses its own native upcast function, which is matched to this derived type.
    /// </summary>
    public LambdaBitmapConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_LambdaBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    public static HandleRef getCPtr(LambdaBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// The native delete function called here is the one for this exact type, so the derived part
    /// of the native object is torn down before the base class runs its own Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_LambdaBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Creates and owns a new native object and rethrows any native construction error.
    /// </summary>
    public LambdaBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_LambdaBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  
  }
  
  /// <summary>
  /// Wraps a native PAC bitmap converter; besides lifetime handling it exposes one static key,
  /// SourceEncoding.
  /// </summary>
  public class PacBitmapConverter : SubtitleBitmapConverter {
    private HandleRef swigCPtr;
    
    /// <summary>
    /// Keeps the derived pointer for delete and gives the upcast pointer to the base class.
    /// </summary>
    public PacBitmapConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_PacBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    public static HandleRef getCPtr(PacBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// Same guarded release: the native object is freed only while owned, and the handle is zeroed
    /// whether it was owned or borrowed.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_PacBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Returns a non-owning key wrapper or null; the pending-error check runs after the wrapper is
    /// built, so a native error throws instead of returning it.
    /// </summary>
    public static PropertyName SourceEncoding { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PacBitmapConverter_SourceEncoding_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A new owned native PAC converter; the pending-exception check must follow the native call
    /// directly so the error is not reported at a later call.
    /// </summary>
    public PacBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_PacBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  
  }
  
  /// <summary>
  /// Wraps a native SRT bitmap converter with the shared pattern and no keys of its own.
  /// </summary>
  public class SrtBitmapConverter : SubtitleBitmapConverter {
    private HandleRef swigCPtr;
    
    /// <summary>
    /// The ownership flag passes to the base constructor, which the Dispose override below reads
    /// through swigCMemOwn.
    /// </summary>
    public SrtBitmapConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SrtBitmapConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    public static HandleRef getCPtr(SrtBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// Lock, release only if owned, zero the handle, then base.Dispose, in the same order as every
    /// other wrapper here.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SrtBitmapConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Owns the native SRT converter it creates; rethrows any native error recorded while creating
    /// it.
    /// </summary>
    public SrtBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_SrtBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  
  }
  
  public partial class SubtitleStyleConverter : SubtitleConverter {
    /// <summary>
    /// Typed pointer for the style converter, kept apart from the base class's pointer because the
    /// two addresses can differ.
    /// </summary>
    private HandleRef swigCPtr;
    
    /// <summary>
    /// Derives from SubtitleConverter rather than the fan-in or bitmap bases, but builds itself the
    /// same way: upcast pointer to the base, own pointer kept here.
    /// </summary>
    public SubtitleStyleConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    /// <summary>
    /// Zero handle for null, so a missing style converter can still be passed where a native
    /// pointer is expected.
    /// </summary>
    public static HandleRef getCPtr(SubtitleStyleConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// The ownership flag is cleared before the native delete runs, and the handle is zeroed
    /// afterwards, so later native calls through this wrapper see a zero pointer.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SubtitleStyleConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// The style keys follow the getter pattern used above: a native fetch, a non-owning
    /// PropertyName, null on a zero pointer, then the pending-error check.
    /// </summary>
    public static PropertyName SubtitlePositionSnapping { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitlePositionSnapping_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Several keys come in a primary and a Secondary form, each with its own native getter;
    /// reading one never touches the other.
    /// </summary>
    public static PropertyName SubtitleStringFontFamily { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringFontFamily_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleStringFontFamilySecondary { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringFontFamilySecondary_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Colour keys for foreground, background and outline text are separate getters, so a caller
    /// building a style asks for each key on its own.
    /// </summary>
    public static PropertyName SubtitleStringForegroundColor { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringForegroundColor_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleStringForegroundColorSecondary { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringForegroundColorSecondary_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleStringBackgroundColor { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringBackgroundColor_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// OverrideMode keys exist for both string and region background colour and are fetched
    /// independently of the colour keys themselves.
    /// </summary>
    public static PropertyName SubtitleStringBackgroundColorOverrideMode { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringBackgroundColorOverrideMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleStringBackgroundPaddingType { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringBackgroundPaddingType_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleStringOutlineColor { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringOutlineColor_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleStringOutlineColorSecondary { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringOutlineColorSecondary_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Outline size, like outline colour, has a primary and a Secondary key.
    /// </summary>
    public static PropertyName SubtitleStringOutlineSize { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringOutlineSize_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleStringOutlineSizeSecondary { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringOutlineSizeSecondary_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleRegionBackgroundColor { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleRegionBackgroundColor_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleRegionBackgroundColorOverrideMode { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleRegionBackgroundColorOverrideMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Region margins take four keys, one per edge, each read by its own native getter with no
    /// shared cache.
    /// </summary>
    public static PropertyName SubtitleRegionMarginLeft { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleRegionMarginLeft_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleRegionMarginRight { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleRegionMarginRight_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleRegionMarginTop { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleRegionMarginTop_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleRegionMarginBottom { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleRegionMarginBottom_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// String padding and region padding each have four per-edge keys, eight getters in all, with
    /// the same null-on-zero rule.
    /// </summary>
    public static PropertyName SubtitleStringPaddingTop { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringPaddingTop_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleStringPaddingBottom { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringPaddingBottom_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleStringPaddingLeft { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringPaddingLeft_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleStringPaddingRight { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringPaddingRight_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleRegionPaddingTop { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleRegionPaddingTop_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleRegionPaddingBottom { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleRegionPaddingBottom_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleRegionPaddingLeft { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleRegionPaddingLeft_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleRegionPaddingRight { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleRegionPaddingRight_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Font scale has a primary and a Secondary key, like the other paired style keys.
    /// </summary>
    public static PropertyName SubtitleRegionFontScale { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleRegionFontScale_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubtitleRegionFontScaleSecondary { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleRegionFontScaleSecondary_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Boolean-style flags such as ForceBold are published as PropertyName keys like any other
    /// setting, so callers use these keys the same way regardless of the value's type.
    /// </summary>
    public static PropertyName SubtitleStringForceBold { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringForceBold_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The last style key; like every getter in this class it throws a managed exception if the
    /// native side flagged an error during the call.
    /// </summary>
    public static PropertyName SubtitleStringDropShadow { get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SubtitleStyleConverter_SubtitleStringDropShadow_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

 }
}
