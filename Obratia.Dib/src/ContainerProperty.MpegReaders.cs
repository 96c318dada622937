/*
 * Wraps a family of native container-reader objects as managed classes nested in
 * ContainerProperty, each deriving from ContainerProperty.ContainerReader. The readers from
 * JpegContainerReader onward each keep two views of one native object: their own pointer in
 * swigCPtr, and a base-class pointer produced by an upcast call and handed to the base
 * constructor. A reader either wraps an existing pointer with an ownership flag or creates a new
 * native object that it owns. Dispose releases the derived view first and then calls the base.
 * Static getters return PropertyName wrappers from native code, and both creating a reader and
 * reading a getter are followed by a pending-exception check.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class ContainerProperty : global::System.IDisposable {
  public partial class IndexContainerReader : ContainerProperty.ContainerReader {
    /// <summary>
    /// Creates a new native object and chains to the two-argument constructor with ownership set to
    /// true. The constructor initializer runs before this body, so the wrapper is already built
    /// around whatever pointer came back before any error is checked.
    /// </summary>
    public IndexContainerReader() : this(ModulePINVOKE.new_ContainerProperty_IndexContainerReader(), true) {
      // Any exception recorded as pending during the native call is retrieved and thrown here, so
      // the caller gets a managed exception instead of a reader built on a failed creation.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Adds no members of its own beyond lifetime handling. Its layout of pointer field, wrapping
  /// constructor, getCPtr, Dispose and owning constructor is repeated by each later reader, with
  /// only the native entry points changed.
  /// </summary>
  public class JpegContainerReader : ContainerProperty.ContainerReader {
    /// <summary>
    /// Holds the pointer to the derived native object, which is separate from the upcast pointer
    /// held by the base part. HandleRef ties the pointer to this wrapper, so the wrapper stays
    /// reachable while a native call that uses it runs.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Wraps an existing native pointer. The upcast call turns cPtr into the base-class pointer
    /// that the ContainerReader part stores, and under C++ multiple inheritance its address can
    /// differ from cPtr, while swigCPtr keeps cPtr itself. cMemoryOwn decides whether Dispose
    /// deletes the object.
    /// </summary>
    public JpegContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_JpegContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the derived pointer for passing to native calls. A null reader maps to a zero handle
    /// instead of throwing a NullReferenceException, so null can be passed through to native code.
    /// </summary>
    public static HandleRef getCPtr(JpegContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Releases the derived native object, then lets the base class release its part. A second call
    /// skips the native delete, because the first call zeroed the handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking on the wrapper serialises concurrent Dispose calls, so only one thread tests and
      // clears the ownership flag.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete runs. Any later check of swigCMemOwn,
            // including one in a repeated Dispose, then sees the object as no longer owned.
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_JpegContainerReader(swigCPtr);
          }
          // The handle is zeroed whether or not the object was owned. getCPtr on a disposed reader
          // therefore yields a zero handle, and the block above is skipped on the next call.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs inside the lock and after the derived release, so the base sees a reader whose own
        // pointer is already cleared. The disposing flag is passed on unchanged.
        base.Dispose(disposing);
      }
    }
    /// <summary>
    /// Creates a new native reader that this wrapper owns. The check for a native error runs only
    /// after the two-argument constructor has wrapped the result.
    /// </summary>
    public JpegContainerReader() : this(ModulePINVOKE.new_ContainerProperty_JpegContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Same structure and release order as JpegContainerReader, bound to its own native create,
  /// upcast and delete entry points.
  /// </summary>
  public class Jp2ContainerReader : ContainerProperty.ContainerReader {
    private HandleRef swigCPtr;

    public Jp2ContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Jp2ContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Jp2ContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Each Dispose calls the delete entry point that matches its own class, so this method cannot
    /// be shared across the readers by copying it unchanged.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Jp2ContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    public Jp2ContainerReader() : this(ModulePINVOKE.new_ContainerProperty_Jp2ContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Adds three static property getters to the usual lifetime handling. Because they are static,
  /// reading them needs no reader instance and never touches swigCPtr.
  /// </summary>
  public class LambdaCapContainerReader : ContainerProperty.ContainerReader {
    private HandleRef swigCPtr;

    public LambdaCapContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_LambdaCapContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(LambdaCapContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_LambdaCapContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read calls native code again and builds a new PropertyName around the returned pointer.
    /// Two reads therefore give distinct managed objects even when the pointer is the same.
    /// </summary>
    public static PropertyName TimeScale {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_LambdaCapContainerReader_TimeScale_get();
        // Passing false means the wrapper only borrows the native object. A zero pointer becomes
        // null instead of a wrapper around nothing.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // This check runs after the wrapper is built. If an exception is pending, the new
        // PropertyName is dropped without being returned.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Follows the TimeScale pattern but calls its own native getter, so its result is independent
    /// of TimeScale.
    /// </summary>
    public static PropertyName FrameDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_LambdaCapContainerReader_FrameDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DropFrame {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_LambdaCapContainerReader_DropFrame_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public LambdaCapContainerReader() : this(ModulePINVOKE.new_ContainerProperty_LambdaCapContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// A reader with lifetime handling only, built like JpegContainerReader.
  /// </summary>
  public class LxfContainerReader : ContainerProperty.ContainerReader {
    private HandleRef swigCPtr;

    public LxfContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_LxfContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(LxfContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_LxfContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    public LxfContainerReader() : this(ModulePINVOKE.new_ContainerProperty_LxfContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Has no property getters; it offers only construction, pointer access and disposal.
  /// </summary>
  public class MccContainerReader : ContainerProperty.ContainerReader {
    private HandleRef swigCPtr;

    public MccContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MccContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MccContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MccContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    public MccContainerReader() : this(ModulePINVOKE.new_ContainerProperty_MccContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Adds one static property getter, SimpleTags, to the usual lifetime handling.
  /// </summary>
  public class MkvContainerReader : ContainerProperty.ContainerReader {
    private HandleRef swigCPtr;

    public MkvContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MkvContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MkvContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MkvContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns null when native code hands back a zero pointer, so callers must check the result
    /// before they use it.
    /// </summary>
    public static PropertyName SimpleTags {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MkvContainerReader_SimpleTags_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public MkvContainerReader() : this(ModulePINVOKE.new_ContainerProperty_MkvContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Carries three static getters and a nested ReferenceModeType enum. Mpeg2ProgramContainerReader
  /// declares members with the same names, but its getters call different native functions and its
  /// enum is a distinct type that needs an explicit cast to convert.
  /// </summary>
  public class Mpeg1SystemContainerReader : ContainerProperty.ContainerReader {
    private HandleRef swigCPtr;

    public Mpeg1SystemContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg1SystemContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Mpeg1SystemContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Mpeg1SystemContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Calls a separate native getter from Mpeg2ProgramContainerReader.ReferenceMode, even though
    /// the name matches.
    /// </summary>
    public static PropertyName ReferenceMode {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg1SystemContainerReader_ReferenceMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The explicit values 0, 1 and 2 fix the numbering, so reordering the members or inserting a
    /// new one does not shift the existing values.
    /// </summary>
    public enum ReferenceModeType {
      FirstMediaSample = 0,
      FirstVideoSample = 1,
      FirstIFrame = 2
    }

    /// <summary>
    /// VideoSyncWindow and AudioSyncWindow come from two distinct native getters, and each read
    /// allocates a fresh wrapper.
    /// </summary>
    public static PropertyName VideoSyncWindow {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg1SystemContainerReader_VideoSyncWindow_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioSyncWindow {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg1SystemContainerReader_AudioSyncWindow_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates an owned native object and then runs the pending-exception check, as in the other
    /// readers.
    /// </summary>
    public Mpeg1SystemContainerReader() : this(ModulePINVOKE.new_ContainerProperty_Mpeg1SystemContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// A reader with lifetime handling only. Its create, upcast and delete calls are its only
  /// differences from JpegContainerReader.
  /// </summary>
  public class Mpeg1VideoContainerReader : ContainerProperty.ContainerReader {
    private HandleRef swigCPtr;

    public Mpeg1VideoContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg1VideoContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Mpeg1VideoContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Mpeg1VideoContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    public Mpeg1VideoContainerReader() : this(ModulePINVOKE.new_ContainerProperty_Mpeg1VideoContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Mirrors Mpeg1SystemContainerReader member for member, with each member bound to
  /// Mpeg2ProgramContainerReader native entry points.
  /// </summary>
  public class Mpeg2ProgramContainerReader : ContainerProperty.ContainerReader {
    private HandleRef swigCPtr;

    public Mpeg2ProgramContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg2ProgramContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Mpeg2ProgramContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Also zeroes swigCPtr before the base Dispose, so getCPtr stays consistent after disposal.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Mpeg2ProgramContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName ReferenceMode {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg2ProgramContainerReader_ReferenceMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A separate enum from Mpeg1SystemContainerReader.ReferenceModeType, with the same names and
    /// numbers. Converting a value from one to the other needs an explicit cast, which keeps the
    /// number unchanged.
    /// </summary>
    public enum ReferenceModeType {
      FirstMediaSample = 0,
      FirstVideoSample = 1,
      FirstIFrame = 2
    }

    public static PropertyName VideoSyncWindow {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg2ProgramContainerReader_VideoSyncWindow_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioSyncWindow {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg2ProgramContainerReader_AudioSyncWindow_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public Mpeg2ProgramContainerReader() : this(ModulePINVOKE.new_ContainerProperty_Mpeg2ProgramContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Adds one static getter, MinPcr, to the usual lifetime handling.
  /// </summary>
  public class Mpeg2TransportContainerReader : ContainerProperty.ContainerReader {
    private HandleRef swigCPtr;

    public Mpeg2TransportContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg2TransportContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Mpeg2TransportContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Mpeg2TransportContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns null instead of throwing when the native getter yields a zero pointer. It throws
    /// only if a native exception is pending.
    /// </summary>
    public static PropertyName MinPcr {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg2TransportContainerReader_MinPcr_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public Mpeg2TransportContainerReader() : this(ModulePINVOKE.new_ContainerProperty_Mpeg2TransportContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// A reader with lifetime handling only, built the same way as the other plain readers.
  /// </summary>
  public class Mpeg2VideoContainerReader : ContainerProperty.ContainerReader {
    private HandleRef swigCPtr;

    public Mpeg2VideoContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg2VideoContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Mpeg2VideoContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Mpeg2VideoContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    public Mpeg2VideoContainerReader() : this(ModulePINVOKE.new_ContainerProperty_Mpeg2VideoContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Another reader with lifetime handling only and no static getters.
  /// </summary>
  public class Mpeg4AvcContainerReader : ContainerProperty.ContainerReader {
    private HandleRef swigCPtr;

    public Mpeg4AvcContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg4AvcContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Mpeg4AvcContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Mpeg4AvcContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    public Mpeg4AvcContainerReader() : this(ModulePINVOKE.new_ContainerProperty_Mpeg4AvcContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  public partial class Mpeg4ContainerReader : ContainerProperty.ContainerReader, MovMetadataSwigInterface {
    /// <summary>
    /// Holds the derived pointer, which also serves as the source for the interface pointer that
    /// GetInterfaceCPtr hands out.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast produces only the ContainerReader view. The MovMetadataSwigInterface view is not
    /// stored and is computed on demand from swigCPtr.
    /// </summary>
    public Mpeg4ContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Mpeg4ContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Zeroes swigCPtr like the other readers do. After disposal, GetInterfaceCPtr would convert a
    /// zero handle, so call it only on a live reader.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Mpeg4ContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Hidden from editor completion and implemented explicitly, so it can be reached only through
    /// a MovMetadataSwigInterface reference.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef MovMetadataSwigInterface.GetInterfaceCPtr() {
      // Converts the derived pointer into the interface's own native pointer. The HandleRef names
      // this reader so it stays alive while the handle is in use, and no pending-exception check
      // follows this call.
      return new HandleRef(this, ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_MovMetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Static like the other getters, so it returns a value whether or not any Mpeg4ContainerReader
    /// instance exists.
    /// </summary>
    public static PropertyName VideoSampleDescriptionIndex {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_VideoSampleDescriptionIndex_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Borrowed wrapper with ownership false; disposing the returned PropertyName is not tied to
    /// this reader's lifetime.
    /// </summary>
    public static PropertyName UserData {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_UserData_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// TimeCodeMode and TimeCodeSource use separate native getters, so reading one does not fetch
    /// the other.
    /// </summary>
    public static PropertyName TimeCodeMode {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_TimeCodeMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeCodeSource {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_TimeCodeSource_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// CaptionType and AncillaryDataType follow the same null-on-zero and pending-check order as
    /// the getters above.
    /// </summary>
    public static PropertyName CaptionType {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_CaptionType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AncillaryDataType {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_AncillaryDataType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Another fresh wrapper is created per read. Code that reads this getter in a loop pays for
    /// one native call and one allocation on each pass.
    /// </summary>
    public static PropertyName FileType {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_FileType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The getters from Album through CreationDate share one shape: a native call, null for a zero
    /// pointer, a borrowed wrapper otherwise, then the pending-exception check.
    /// </summary>
    public static PropertyName Album {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Album_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Artist {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Artist_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Artwork {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Artwork_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Author {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Author_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Comment {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Comment_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Copyright {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_Copyright_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The last getter, and like the others it allocates a new wrapper on each read. Cache the
    /// result when the same reader code needs it many times.
    /// </summary>
    public static PropertyName CreationDate {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Mpeg4ContainerReader_CreationDate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  }
}

}
