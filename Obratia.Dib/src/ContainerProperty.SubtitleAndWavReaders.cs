/*
 * Wraps a family of native container-reader objects as managed classes nested in
 * ContainerProperty, each deriving from ContainerReader. Every class keeps its own handle to the
 * native object and hands the base class a separately upcast pointer, so both views address one
 * native instance. Static PropertyName getters fetch option keys from native code on every access
 * and wrap them without taking ownership. After each native call, a pending-exception slot is
 * checked so that native errors surface as managed throws. Disposal deletes the native object only
 * when the wrapper owns it, then always defers to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace Obratia.Dib {
public partial class ContainerProperty : IDisposable {
  /// <summary>
  /// Managed wrapper for one native reader type. Apart from disposal it has no instance behaviour
  /// of its own, and it exposes four option keys as static properties.
  /// </summary>
  public class StlContainerReader : ContainerReader {
    /// <summary>
    /// Pointer to the native object seen as this derived type. The base class holds the upcast
    /// pointer instead, so both must refer to the same instance while this wrapper lives. It is set
    /// to a zero handle once Dispose has run.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the result of the type-specific upcast call rather than cPtr itself,
    /// because the base-class view may sit at a different native address. cMemoryOwn decides
    /// whether Dispose deletes the native object, so passing true for a pointer that is also freed
    /// elsewhere would delete it twice.
    /// </summary>
    public StlContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_StlContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      // HandleRef pairs the pointer with this wrapper, so the garbage collector keeps the wrapper
      // alive for the duration of any native call that receives the handle.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets other wrappers pass this object to native calls. A null argument yields a zero handle,
    /// so native code receives a null pointer instead of the call throwing a
    /// NullReferenceException.
    /// </summary>
    public static HandleRef getCPtr(StlContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock on the instance stops two threads that dispose at the same time from both reaching
    /// the native delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // Only an owning wrapper deletes. The flag is cleared before the delete, so
          // base.Dispose, which runs next, sees it as false, and no later path on this object can
          // delete again.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_StlContainerReader(swigCPtr);
          }
          // With the handle zeroed, a repeated Dispose skips this block, and getCPtr hands later
          // callers a null pointer instead of a freed address.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // This call sits outside the handle check, so the base class is disposed even when nothing
        // was deleted at this level.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read calls into native code and builds a new PropertyName, so comparing two reads by
    /// reference does not match. The wrapper is created with ownership false, which leaves the
    /// key's lifetime with the native side.
    /// </summary>
    public static PropertyName FrameDuration { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_StlContainerReader_FrameDuration_get();
        // A zero pointer from native code becomes null rather than a wrapper around nothing, so
        // callers must handle a null key.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The exception check runs after the call and the wrapping. A native error therefore
        // throws here, and the wrapper already built is discarded instead of returned.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, null mapping and exception check as FrameDuration, through this key's own native
    /// getter.
    /// </summary>
    public static PropertyName IgnoreTimecode { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_StlContainerReader_IgnoreTimecode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Another per-access native fetch. The result is non-owning and is null on a zero pointer.
    /// </summary>
    public static PropertyName TimeScale { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_StlContainerReader_TimeScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Follows the same pattern. It is static, so it can be read before any reader is constructed.
    /// </summary>
    public static PropertyName DropFrame { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_StlContainerReader_DropFrame_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a new native object and takes ownership of it (true), so disposing this wrapper
    /// deletes it. The exception check runs only after the chained constructor has built the
    /// wrapper, so a native failure throws out of the constructor and the caller never receives the
    /// instance.
    /// </summary>
    public StlContainerReader() : this(ModulePINVOKE.new_ContainerProperty_StlContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Wraps a different native reader type under the same handle, ownership and disposal rules as
  /// StlContainerReader, and exposes two static keys.
  /// </summary>
  public class SubsequenceContainerReader : ContainerReader {
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast function is specific to this native type. Using another class's upcast here would
    /// give the base a wrong pointer.
    /// </summary>
    public SubsequenceContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_SubsequenceContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(SubsequenceContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Follows the same order of lock, ownership-flag clearing, native delete and handle zeroing as
    /// the other readers. Only the delete entry point differs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_SubsequenceContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Static and independent of any instance. Each access returns a new non-owning wrapper, or
    /// null.
    /// </summary>
    public static PropertyName Begin { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_SubsequenceContainerReader_Begin_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Follows the same pattern as Begin, with its own native getter.
    /// </summary>
    public static PropertyName Duration { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_SubsequenceContainerReader_Duration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor. A pending native error is thrown before the caller gets the object.
    /// </summary>
    public SubsequenceContainerReader() : this(ModulePINVOKE.new_ContainerProperty_SubsequenceContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Exposes TimeCode and Channel. UltechContainerReader declares members of the same names, but
  /// each class calls its own native getter, and the two are separate static members.
  /// </summary>
  public class TdsContainerReader : ContainerReader {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base gets this type's own upcast of cPtr, while swigCPtr keeps the derived pointer.
    /// </summary>
    public TdsContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_TdsContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(TdsContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock, the ownership check and the handle zeroing keep a second Dispose from reaching the
    /// native delete again.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Runs at most once per wrapper, because swigCMemOwn was set to false on the line
            // before.
            ModulePINVOKE.delete_ContainerProperty_TdsContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Per-access native lookup. The wrapper does not own the key, and a zero pointer yields null.
    /// </summary>
    public static PropertyName TimeCode { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_TdsContainerReader_TimeCode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as TimeCode, with a separate native getter.
    /// </summary>
    public static PropertyName Channel { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_TdsContainerReader_Channel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Takes ownership of a newly created native object, then throws any pending native error.
    /// </summary>
    public TdsContainerReader() : this(ModulePINVOKE.new_ContainerProperty_TdsContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Another reader wrapper with the common lifecycle, exposing four static option keys.
  /// </summary>
  public class TifoContainerReader : ContainerReader {
    private HandleRef swigCPtr;

    /// <summary>
    /// Because the base stores the upcast pointer and this class stores cPtr, both must stay valid
    /// until Dispose zeroes this handle.
    /// </summary>
    public TifoContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_TifoContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(TifoContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Follows the same disposal order as the other readers. It clears ownership before the delete
    /// and always calls base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_TifoContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Fetches the key from native code on every access and wraps it without ownership. The result
    /// is null when native code returns a zero pointer.
    /// </summary>
    public static PropertyName IngnoreMarkInMarkOut { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_TifoContainerReader_IngnoreMarkInMarkOut_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch, wrap and exception-check sequence.
    /// </summary>
    public static PropertyName ReceiveTermFrame { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_TifoContainerReader_ReceiveTermFrame_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns a PropertyName key like the other getters, not a value read from any reader
    /// instance.
    /// </summary>
    public static PropertyName Version { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_TifoContainerReader_Version_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Follows the same pattern. Because of the exception check, a native error throws here instead
    /// of yielding null.
    /// </summary>
    public static PropertyName SequentialRead { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_TifoContainerReader_SequentialRead_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor, as in the other readers.
    /// </summary>
    public TifoContainerReader() : this(ModulePINVOKE.new_ContainerProperty_TifoContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Reader wrapper with a single static option key, plus the common lifecycle.
  /// </summary>
  public class TtmlContainerReader : ContainerReader {
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to the base and cPtr is kept here. Ownership follows cMemoryOwn.
    /// </summary>
    public TtmlContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_TtmlContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(TtmlContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same guarded, once-only native delete, then base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_TtmlContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Per-access native lookup that yields a non-owning wrapper or null.
    /// </summary>
    public static PropertyName SubtitleSegmentation { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_TtmlContainerReader_SubtitleSegmentation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a native object, and throws any native error pending from creation.
    /// </summary>
    public TtmlContainerReader() : this(ModulePINVOKE.new_ContainerProperty_TtmlContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Declares the same member names as TdsContainerReader but is backed by different native
  /// functions throughout.
  /// </summary>
  public class UltechContainerReader : ContainerReader {
    private HandleRef swigCPtr;

    /// <summary>
    /// Uses this class's own upcast entry point.
    /// </summary>
    public UltechContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_UltechContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(UltechContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Follows the same disposal sequence. Only an owning wrapper reaches the delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_UltechContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Calls this class's native getter, not TdsContainerReader's, although the property name is
    /// the same.
    /// </summary>
    public static PropertyName TimeCode { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_UltechContainerReader_TimeCode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same per-access pattern. The result is null on a zero pointer.
    /// </summary>
    public static PropertyName Channel { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_UltechContainerReader_Channel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor with a pending-exception check.
    /// </summary>
    public UltechContainerReader() : this(ModulePINVOKE.new_ContainerProperty_UltechContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Its key names also occur on StlContainerReader, but these static members belong to this class
  /// and call their own native getters.
  /// </summary>
  public class VttContainerReader : ContainerReader {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the upcast pointer and swigCPtr keeps the derived one.
    /// </summary>
    public VttContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_VttContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(VttContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Follows the same lock and once-only delete as the other readers.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_VttContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Builds a new non-owning wrapper on every access.
    /// </summary>
    public static PropertyName TimeCode { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_VttContainerReader_TimeCode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern, with its own native getter.
    /// </summary>
    public static PropertyName TimeScale { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_VttContainerReader_TimeScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern. A pending native error throws instead of returning.
    /// </summary>
    public static PropertyName FrameDuration { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_VttContainerReader_FrameDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor.
    /// </summary>
    public VttContainerReader() : this(ModulePINVOKE.new_ContainerProperty_VttContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Besides the reader lifecycle, it implements WavMetadataSwigInterface and exposes eight
  /// metadata keys whose names match those on WavContainerReader.
  /// </summary>
  public class Wav64ContainerReader : ContainerReader, WavMetadataSwigInterface {
    private HandleRef swigCPtr;

    /// <summary>
    /// Same split between the pointer kept here and the upcast pointer passed to the base.
    /// </summary>
    public Wav64ContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Wav64ContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Wav64ContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The shared guarded delete. Ownership is cleared before the native call.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Wav64ContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// This is an explicit implementation hidden from editor completion, so it is reachable only
    /// through a WavMetadataSwigInterface reference. A dedicated native call converts this object's
    /// derived pointer into the interface pointer. The base-class handle is not reused.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    HandleRef WavMetadataSwigInterface.GetInterfaceCPtr() {
      // The pointer is computed on every call, not cached. After Dispose, swigCPtr.Handle is zero,
      // and that zero is what gets passed to native code. The HandleRef names this wrapper so it
      // stays reachable while the interface pointer is in use.
      return new HandleRef(this, ModulePINVOKE.ContainerProperty_Wav64ContainerReader_WavMetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Static key, fetched from native code on every access and wrapped without ownership.
    /// </summary>
    public static PropertyName Description { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Wav64ContainerReader_Description_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern, with its own native getter.
    /// </summary>
    public static PropertyName Originator { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Wav64ContainerReader_Originator_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern. The result is null on a zero pointer.
    /// </summary>
    public static PropertyName OriginatorReference { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Wav64ContainerReader_OriginatorReference_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns a key object, not a date value.
    /// </summary>
    public static PropertyName OriginationDate { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Wav64ContainerReader_OriginationDate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns a key object, not a time value.
    /// </summary>
    public static PropertyName OriginationTime { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Wav64ContainerReader_OriginationTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same per-access native lookup.
    /// </summary>
    public static PropertyName Umid { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Wav64ContainerReader_Umid_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same per-access native lookup, with the exception check after wrapping.
    /// </summary>
    public static PropertyName CodingHistory { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Wav64ContainerReader_CodingHistory_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last of the eight metadata keys. Same pattern.
    /// </summary>
    public static PropertyName TimeReference { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Wav64ContainerReader_TimeReference_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a native object of this type.
    /// </summary>
    public Wav64ContainerReader() : this(ModulePINVOKE.new_ContainerProperty_Wav64ContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Same shape as Wav64ContainerReader, but every member is bound to this class's own native
  /// functions, so keys from the two classes are separate objects.
  /// </summary>
  public class WavContainerReader : ContainerReader, WavMetadataSwigInterface {
    private HandleRef swigCPtr;

    /// <summary>
    /// Uses this type's upcast, which must match the native type behind cPtr.
    /// </summary>
    public WavContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_WavContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(WavContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The shared disposal order: lock, clear ownership, delete, zero the handle, then
    /// base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_WavContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Hidden explicit interface member. It derives the interface pointer from this object's handle
    /// through this class's own native function.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    HandleRef WavMetadataSwigInterface.GetInterfaceCPtr() {
      // Recomputed on every call. A disposed wrapper passes a zero pointer.
      return new HandleRef(this, ModulePINVOKE.ContainerProperty_WavContainerReader_WavMetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Per-access, non-owning key wrapper, or null.
    /// </summary>
    public static PropertyName Description { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerReader_Description_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern.
    /// </summary>
    public static PropertyName Originator { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerReader_Originator_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern.
    /// </summary>
    public static PropertyName OriginatorReference { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerReader_OriginatorReference_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns a key, not a date.
    /// </summary>
    public static PropertyName OriginationDate { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerReader_OriginationDate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns a key, not a time.
    /// </summary>
    public static PropertyName OriginationTime { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerReader_OriginationTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern.
    /// </summary>
    public static PropertyName Umid { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerReader_Umid_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern.
    /// </summary>
    public static PropertyName CodingHistory { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerReader_CodingHistory_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern. A native error pending after the call is thrown here.
    /// </summary>
    public static PropertyName TimeReference { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavContainerReader_TimeReference_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor with a pending-exception check.
    /// </summary>
    public WavContainerReader() : this(ModulePINVOKE.new_ContainerProperty_WavContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Declares no option keys. Only construction, pointer access and disposal are defined here.
  /// </summary>
  public class Y4mContainerReader : ContainerReader {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base gets the upcast pointer and this class keeps cPtr.
    /// </summary>
    public Y4mContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Y4mContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Y4mContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same once-only delete guarded by the ownership flag.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Y4mContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a native object, and throws any pending native error.
    /// </summary>
    public Y4mContainerReader() : this(ModulePINVOKE.new_ContainerProperty_Y4mContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public partial class YuvContainerReader : ContainerReader {
    /// <summary>
    /// Derived-type pointer, zeroed by Dispose.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Same split of pointers between this class and the base.
    /// </summary>
    public YuvContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_YuvContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(YuvContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Follows the same lock, delete and base.Dispose order as every other reader.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_YuvContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Static key fetched from native code on every access. It is non-owning and is null on a zero
    /// pointer.
    /// </summary>
    public static PropertyName Format { get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_YuvContainerReader_Format_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}
}
