/*
 * Wraps native container-writer objects so they can be used from C#. Each nested class under
 * ContainerProperty pairs a managed object with a native pointer obtained through ModulePINVOKE
 * and releases that pointer in Dispose. The default constructors create the native object and then
 * rethrow any exception the native side left pending. The (IntPtr, bool) constructors give the
 * base ContainerWriter an upcast pointer, while each class keeps its own pointer for its own
 * delete call. Dispose runs under a lock, deletes the native object only when the wrapper owns it,
 * zeroes the handle and then chains to the base. The static PropertyName getters on
 * AsfContainerWriter and AvidMediaContainerWriter fetch native property names and wrap them
 * without taking ownership.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class ContainerProperty : IDisposable {

  public partial class AbekasContainerWriter : ContainerWriter {

    /// <summary>
    /// Returns a zero handle for a null argument, so a native call receives a null pointer instead
    /// of failing in managed code. Otherwise it returns the stored handle, which also keeps obj
    /// reachable while a call that takes it is running. It is declared new because it hides the
    /// base class's getCPtr for this type.
    /// </summary>
    public static new HandleRef getCPtr(AbekasContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Releases the native part of this writer first, then lets ContainerWriter release its own
    /// part; the order keeps the derived delete ahead of the base cleanup.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // The lock serializes concurrent Dispose calls on the same wrapper, so the ownership test
      // and the delete cannot interleave between threads.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Ownership is cleared before the delete, so any later Dispose on this wrapper cannot
            // reach the delete again for the same pointer.
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_AbekasContainerWriter(swigCPtr);
          }
          // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
          // wrapper also stops referring to native memory. A later Dispose then skips this whole
          // block.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // This runs even when the handle was already zero, so the base part still gets its own
        // chance to clean up on every Dispose call.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates a fresh native object and passes true, which makes this wrapper its owner so that
    /// Dispose deletes it. For example, new AbekasContainerWriter() followed by Dispose() calls
    /// delete once; a second Dispose finds a zero handle and only reaches base.Dispose.
    /// </summary>
    public AbekasContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_AbekasContainerWriter(), true) {
      // The native constructor reports failure by recording a pending exception rather than by its
      // return value. Checking here turns that into a managed exception before the caller can use
      // the wrapper.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Follows the same lifetime pattern as the other writers and has no members beyond construction,
  /// pointer access and disposal.
  /// </summary>
  public class Ac3ContainerWriter : ContainerWriter {
    /// <summary>
    /// Holds the pointer to the native object as this type. The base class is given the upcast
    /// pointer instead, and the two can differ, so the type-specific delete must use this one.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native object, so pass false when wrapping a
    /// pointer owned elsewhere. The base constructor runs first with the upcast pointer, and only
    /// then is this field set.
    /// </summary>
    public Ac3ContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Ac3ContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      // Passing this into the HandleRef keeps the wrapper from being collected while a native call
      // that uses the handle is in progress.
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static new HandleRef getCPtr(Ac3ContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the Ac3-specific entry point with the unconverted pointer, then defers to
    /// ContainerWriter for the rest.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Ac3ContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owns the native object it creates. Wrapping an existing pointer should go through the
    /// two-argument constructor instead.
    /// </summary>
    public Ac3ContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_Ac3ContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Has the same shape as Ac3ContainerWriter; only the native entry points for creation, upcast
  /// and delete differ.
  /// </summary>
  public class Ac4ContainerWriter : ContainerWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to the base and the original pointer stays here; the ownership flag
    /// is shared through the base.
    /// </summary>
    public Ac4ContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Ac4ContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null writer maps to a zero handle rather than an exception.
    /// </summary>
    public static new HandleRef getCPtr(Ac4ContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Dispose may be called repeatedly: after the first call the handle is zero, so only
    /// base.Dispose runs again.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Ac4ContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// A pending native exception is thrown before the constructor returns, so a caller never
    /// receives a wrapper whose native creation failed.
    /// </summary>
    public Ac4ContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_Ac4ContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Carries no properties of its own; all of its behaviour beyond lifetime comes from
  /// ContainerWriter.
  /// </summary>
  public class AiffContainerWriter : ContainerWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// With cMemoryOwn false, this wrapper only borrows the native object, and Dispose zeroes its
    /// handle without deleting.
    /// </summary>
    public AiffContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_AiffContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides the base getCPtr so callers get this type's own pointer rather than the upcast one.
    /// </summary>
    public static new HandleRef getCPtr(AiffContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Like the other writers, this clears swigCMemOwn before the delete call so the same wrapper
    /// cannot delete twice.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_AiffContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The true passed here is what later allows Dispose to free the native object.
    /// </summary>
    public AiffContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_AiffContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Adds six static property-name getters to the usual lifetime members; the getters need no
  /// instance and touch no wrapper state.
  /// </summary>
  public class AsfContainerWriter : ContainerWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the upcast pointer, while swigCPtr keeps the pointer used for the
    /// Asf-specific delete.
    /// </summary>
    public AsfContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_AsfContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the stored handle, or a zero handle for null, without checking whether the writer
    /// was already disposed.
    /// </summary>
    public static new HandleRef getCPtr(AsfContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// After this runs the wrapper holds a zero handle, and further native calls through getCPtr
    /// receive a null pointer.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_AsfContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read calls into native code and builds a new PropertyName around the returned pointer,
    /// so two reads give distinct wrappers and reference equality between them cannot be relied on.
    /// A zero pointer yields null.
    /// </summary>
    public static PropertyName Title { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AsfContainerWriter_Title_get();
      // false marks the wrapper as non-owning, so the returned name stays owned by the native
      // side.
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      // The check comes after the wrapper is built; if an exception is pending, that wrapper is
      // dropped and the exception is thrown instead.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Uses the same fetch, wrap and check steps as Title, with its own native getter.
    /// </summary>
    public static PropertyName Author { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AsfContainerWriter_Author_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// A null result means the native getter returned a zero pointer.
    /// </summary>
    public static PropertyName Copyright { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AsfContainerWriter_Copyright_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Each access makes a fresh native call, so caching the result avoids repeated interop when it
    /// is read in a loop.
    /// </summary>
    public static PropertyName Description { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AsfContainerWriter_Description_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// This getter is independent of any instance, so it can be read before a writer is
    /// constructed.
    /// </summary>
    public static PropertyName Rating { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AsfContainerWriter_Rating_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// This is the last of the six Asf names, and it follows the same non-owning wrap as the
    /// others.
    /// </summary>
    public static PropertyName ExtendedDescription { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AsfContainerWriter_ExtendedDescription_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Creates and owns a native object; the static name getters above do not depend on it.
    /// </summary>
    public AsfContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_AsfContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Has the plain lifetime shape, with creation, upcast, pointer access and delete each going
  /// through its own native entry point.
  /// </summary>
  public class AudioContainerWriter : ContainerWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base constructor runs first, so the base pointer is set before swigCPtr is assigned
    /// here.
    /// </summary>
    public AudioContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_AudioContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// This is a static lookup, so it can be applied to a null reference and still return a usable
    /// zero handle.
    /// </summary>
    public static new HandleRef getCPtr(AudioContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The delete is skipped for a borrowed pointer, but the handle is still zeroed.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_AudioContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// A failed native creation surfaces as the thrown pending exception rather than as a null
    /// pointer in the wrapper.
    /// </summary>
    public AudioContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_AudioContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Follows the same lifetime pattern as the other plain writers above.
  /// </summary>
  public class AviContainerWriter : ContainerWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// The ownership flag set through the base controls whether this class's Dispose frees the
    /// native object.
    /// </summary>
    public AviContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_AviContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns this type's pointer, not the upcast one held by the base.
    /// </summary>
    public static new HandleRef getCPtr(AviContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Zeroing swigCPtr before base.Dispose means this part is already released when the base runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_AviContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates an owned native object and then checks for a pending native exception.
    /// </summary>
    public AviContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_AviContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public partial class AvidMediaContainerWriter : ContainerWriter {
    /// <summary>
    /// Holds the pointer to the native object as this type, kept apart from the upcast pointer
    /// stored by the base.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Pass true only when the caller hands over the native object; otherwise Dispose leaves it
    /// alone.
    /// </summary>
    public AvidMediaContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Gives native calls this type's pointer, or a zero handle when obj is null.
    /// </summary>
    public static new HandleRef getCPtr(AvidMediaContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the AvidMedia-specific entry point only while owned, then always chains to
    /// the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_AvidMediaContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Every getter in this class is static and builds a new non-owning PropertyName on each read,
    /// returning null when the native pointer is zero.
    /// </summary>
    public static PropertyName IsisMxfStorageFolder { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_IsisMxfStorageFolder_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// AddTagName and AddTagValue come from separate native getters and return separate wrappers.
    /// </summary>
    public static PropertyName AddTagName { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_AddTagName_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Like the other getters, this throws any pending native exception after the wrapper is built.
    /// </summary>
    public static PropertyName AddTagValue { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_AddTagValue_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName HeadFrameOffset { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_HeadFrameOffset_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName ChainManagerStatus { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_ChainManagerStatus_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName NotifyHangInterval { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_NotifyHangInterval_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName NotifyProgressInterval { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_NotifyProgressInterval_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName FlushPeriod { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_FlushPeriod_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName PhysicalMobDescriptionType { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_PhysicalMobDescriptionType_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName TapeName { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_TapeName_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName MxfOutputPattern { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_MxfOutputPattern_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName MxfOutputPathList { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_MxfOutputPathList_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName AafOutputPath { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_AafOutputPath_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName MaterialPackageId { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_MaterialPackageId_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// TimecodeOverrideFlag and TimecodeOverride are looked up separately, and reading one does not
    /// affect the other.
    /// </summary>
    public static PropertyName TimecodeOverrideFlag { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_TimecodeOverrideFlag_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName TimecodeOverride { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_TimecodeOverride_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName DropFrameFromSourceTimeCode { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_DropFrameFromSourceTimeCode_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName PhysicalSourceTimecodeOverride { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_PhysicalSourceTimecodeOverride_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName PhysicalSourcePackageId { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_PhysicalSourcePackageId_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName FrameChaseUpdateInterval { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_FrameChaseUpdateInterval_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName FramePrecharge { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_FramePrecharge_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName InterplayFolder { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_InterplayFolder_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName InterplayServerName { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_InterplayServerName_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName InterplayServerPort { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_InterplayServerPort_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName InterplayUserName { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_InterplayUserName_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// This returns only a property name object, not a stored value, and the native side keeps
    /// ownership of it.
    /// </summary>
    public static PropertyName InterplayUserPassword { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_InterplayUserPassword_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName InterplayWorkgroup { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_InterplayWorkgroup_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName InMADPath { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_InMADPath_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName OutMADPath { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_OutMADPath_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName AncillaryDataType { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_AncillaryDataType_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName PlayableDuration { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_PlayableDuration_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName ExpectedMaximumDuration { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_ExpectedMaximumDuration_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// A null return here means only that the native getter gave back a zero pointer.
    /// </summary>
    public static PropertyName FileSystemIOTuningEnabled { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_FileSystemIOTuningEnabled_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// The three page-size getters differ only in which native getter they call.
    /// </summary>
    public static PropertyName VideoEssenceFileSystemIOPageSize { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_VideoEssenceFileSystemIOPageSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName AudioEssenceFileSystemIOPageSize { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_AudioEssenceFileSystemIOPageSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName DataEssenceFileSystemIOPageSize { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_DataEssenceFileSystemIOPageSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// The three page-count getters use the same fetch, wrap and check steps as the page-size ones
    /// above.
    /// </summary>
    public static PropertyName VideoEssenceFileSystemIOPageMaxCount { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_VideoEssenceFileSystemIOPageMaxCount_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    public static PropertyName AudioEssenceFileSystemIOPageMaxCount { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_AudioEssenceFileSystemIOPageMaxCount_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// This is the last getter in the class and follows the same fetch, wrap and check steps as the
    /// rest.
    /// </summary>
    public static PropertyName DataEssenceFileSystemIOPageMaxCount { get {
      IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_DataEssenceFileSystemIOPageMaxCount_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

  }
}

}
