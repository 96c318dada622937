/*
 * Wraps native container reader and writer objects in managed classes that reach native code
 * through the ModulePINVOKE entry points. Each class keeps a HandleRef to its native object and
 * passes an upcast pointer to its base constructor, so every level of the hierarchy holds its own
 * view of the same native object. Ownership is tracked in the inherited swigCMemOwn flag. Static
 * PropertyName properties fetch native property keys on every access and wrap them without taking
 * ownership, returning null for a zero pointer. After each native call the pending-exception slot
 * is checked, and any recorded exception is rethrown. Dispose runs from the most derived class
 * down: the first level that owns the object deletes it and clears the flag, so the base levels
 * only drop their handles.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class ContainerProperty : IDisposable {
  public partial class YuvContainerReader : ContainerProperty.ContainerReader {
    /// <summary>
    /// Each read calls the native getter again and builds a new PropertyName. Passing false as the
    /// second argument means the wrapper does not own the native key, so disposing it leaves the
    /// native object alone. A zero pointer gives null rather than a wrapper around an empty handle.
    /// </summary>
    public static PropertyName Width {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_YuvContainerReader_Width_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // Any error left pending by the native getter is rethrown here as a managed exception. The
        // wrapper built on the line before is then dropped without being returned.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// This follows the same pattern as Width. There is no caching, so two reads return two
    /// distinct PropertyName instances over whatever pointer the native getter gives.
    /// </summary>
    public static PropertyName Height {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_YuvContainerReader_Height_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// ImageContainerReader also declares a TimeScale, backed by a different native getter. The
    /// class named at the call site decides which of the two keys is read.
    /// </summary>
    public static PropertyName TimeScale {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_YuvContainerReader_TimeScale_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// This FrameDuration has its own getter,
    /// ContainerProperty_YuvContainerReader_FrameDuration_get, separate from the
    /// ImageContainerReader property of the same name.
    /// </summary>
    public static PropertyName FrameDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_YuvContainerReader_FrameDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// A null result here means only that the native getter returned a zero pointer. Failures reach
    /// the caller through the pending-exception check.
    /// </summary>
    public static PropertyName FieldOrder {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_YuvContainerReader_FieldOrder_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// MatrixCoefficients, ColorPrimaries and TransferCharacteristics are three separate keys, each
    /// read through its own native getter.
    /// </summary>
    public static PropertyName MatrixCoefficients {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_YuvContainerReader_MatrixCoefficients_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName ColorPrimaries {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_YuvContainerReader_ColorPrimaries_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName TransferCharacteristics {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_YuvContainerReader_TransferCharacteristics_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Like the other keys in this class, the property is static, so no YuvContainerReader instance
    /// has to exist to read it.
    /// </summary>
    public static PropertyName VideoRange {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_YuvContainerReader_VideoRange_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// ParX and ParY are separate keys with separate getters, so reading one does not fetch the
    /// other.
    /// </summary>
    public static PropertyName ParX {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_YuvContainerReader_ParX_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName ParY {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_YuvContainerReader_ParY_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates a new native YuvContainerReader and chains to the two-argument constructor with
    /// ownership set to true, which makes this wrapper responsible for the native delete. The
    /// pending check runs only after the chained constructor has stored the pointer.
    /// </summary>
    public YuvContainerReader() : this(ModulePINVOKE.new_ContainerProperty_YuvContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Base for the reader classes below. It adds the Duration, FrameDuration, TimeScale, FilePattern
  /// and Frames keys, and keeps its own handle beside the one held by ContainerReader.
  /// </summary>
  public class ImageContainerReader : ContainerProperty.ContainerReader {
    /// <summary>
    /// Holds the pointer to the native object as passed to this class, apart from the upcast
    /// pointer given to ContainerReader. After Dispose it is a zero handle.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Serves both the default constructor and callers that wrap an existing native pointer; when
    /// cMemoryOwn is false, the wrapper never deletes the object. The base receives the pointer
    /// after ContainerProperty_ImageContainerReader_SWIGUpcast, while swigCPtr keeps it as passed
    /// in, so each level holds the pointer form its own native calls use.
    /// </summary>
    public ImageContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_ImageContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.ImageContainerReader obj) {
      // A null wrapper maps to a HandleRef over IntPtr.Zero. Passing null to a native call
      // therefore sends a null pointer instead of throwing NullReferenceException here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // Locking on the instance stops two concurrent Dispose calls from both seeing a non-zero
      // handle and deleting the native object twice.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // swigCMemOwn is cleared before the delete call. When base.Dispose runs, it finds the
          // flag false and does not delete the same object again.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_ImageContainerReader(swigCPtr);
          }
          // Zeroing the handle makes a second Dispose skip this block, though base.Dispose is
          // still called each time.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Called whether or not this level held a handle, so ContainerReader can release its own
        // pointer as well.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Because the property is static, it can be reached as ImageContainerReader.Duration or
    /// through a subclass name such as PngContainerReader.Duration. It returns the same native key
    /// either way.
    /// </summary>
    public static PropertyName Duration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ImageContainerReader_Duration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName FrameDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ImageContainerReader_FrameDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName TimeScale {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ImageContainerReader_TimeScale_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// FilePattern is fetched fresh on each access. Holding on to the returned PropertyName does
    /// not keep the native key alive, because the wrapper does not own it.
    /// </summary>
    public static PropertyName FilePattern {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ImageContainerReader_FilePattern_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Frames follows the same fetch, wrap and pending-check order as the other keys. Reordering
    /// those steps would return a wrapper even when the native side reported an error.
    /// </summary>
    public static PropertyName Frames {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ImageContainerReader_Frames_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates a native ImageContainerReader and takes ownership. If the native constructor
    /// leaves an exception pending, it is thrown after swigCPtr has been set, so the new wrapper
    /// never reaches the caller.
    /// </summary>
    public ImageContainerReader() : this(ModulePINVOKE.new_ContainerProperty_ImageContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Adds no keys of its own. It creates and deletes a native ArriContainerReader and inherits the
  /// ImageContainerReader keys.
  /// </summary>
  public class ArriContainerReader : ContainerProperty.ImageContainerReader {
    private HandleRef swigCPtr;

    public ArriContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_ArriContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.ArriContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Example for an owning instance: the flag goes from true to false and
    /// delete_ContainerProperty_ArriContainerReader runs once, then the handle is zeroed.
    /// ImageContainerReader.Dispose then sees a non-zero handle but a false flag, so it only zeroes
    /// its handle before passing the call on to ContainerReader.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Only this level calls delete_ContainerProperty_ArriContainerReader, because the
            // bases see swigCMemOwn already false.
            ModulePINVOKE.delete_ContainerProperty_ArriContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public ArriContainerReader() : this(ModulePINVOKE.new_ContainerProperty_ArriContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Same shape as ArriContainerReader, with its own native create, upcast and delete entry points.
  /// </summary>
  public class BmpContainerReader : ContainerProperty.ImageContainerReader {
    private HandleRef swigCPtr;

    public BmpContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_BmpContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.BmpContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// For an instance built with cMemoryOwn false, no level deletes anything, and each Dispose in
    /// the chain only zeroes its own handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_BmpContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public BmpContainerReader() : this(ModulePINVOKE.new_ContainerProperty_BmpContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public class OpenExrContainerReader : ContainerProperty.ImageContainerReader {
    private HandleRef swigCPtr;

    /// <summary>
    /// The pointer is upcast here for ImageContainerReader, which upcasts it again for
    /// ContainerReader, so three handles refer to one native object.
    /// </summary>
    public OpenExrContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_OpenExrContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.OpenExrContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// After this method returns, getCPtr gives a zero handle, so later native calls on this
    /// wrapper receive a null pointer.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_OpenExrContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public OpenExrContainerReader() : this(ModulePINVOKE.new_ContainerProperty_OpenExrContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public class PngContainerReader : ContainerProperty.ImageContainerReader {
    private HandleRef swigCPtr;

    public PngContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_PngContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Reads the private field directly, so after Dispose it returns the zeroed handle rather than
    /// the pointer that was deleted.
    /// </summary>
    public static HandleRef getCPtr(ContainerProperty.PngContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Ownership is decided once, at construction, and is given up here on the first Dispose; later
    /// calls cannot delete again.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_PngContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The native object is created first, and the pending check runs only once both constructor
    /// levels have stored their handles.
    /// </summary>
    public PngContainerReader() : this(ModulePINVOKE.new_ContainerProperty_PngContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Adds no keys. The class exists to pair the native PsdContainerReader create and delete calls
  /// with the shared image-reader keys.
  /// </summary>
  public class PsdContainerReader : ContainerProperty.ImageContainerReader {
    private HandleRef swigCPtr;

    public PsdContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_PsdContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.PsdContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under the instance lock, and base.Dispose is called while that lock is still held, so
    /// the whole chain completes before another Dispose on the same object can start.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_PsdContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public PsdContainerReader() : this(ModulePINVOKE.new_ContainerProperty_PsdContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Besides the inherited image keys, this class adds Replacement, Regex and Replace, each read
  /// from its own native getter.
  /// </summary>
  public class SvgContainerReader : ContainerProperty.ImageContainerReader {
    private HandleRef swigCPtr;

    public SvgContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_SvgContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.SvgContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_SvgContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Replacement and Replace are different keys with different native getters, so one must not be
    /// treated as an alias of the other.
    /// </summary>
    public static PropertyName Replacement {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_SvgContainerReader_Replacement_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// A zero pointer from the native getter yields null, so callers using this key should check
    /// for null before passing it on.
    /// </summary>
    public static PropertyName Regex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_SvgContainerReader_Regex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName Replace {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_SvgContainerReader_Replace_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Takes ownership of a fresh native SvgContainerReader, which is deleted by this class's
    /// Dispose rather than by the bases.
    /// </summary>
    public SvgContainerReader() : this(ModulePINVOKE.new_ContainerProperty_SvgContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public class TargaContainerReader : ContainerProperty.ImageContainerReader {
    private HandleRef swigCPtr;

    /// <summary>
    /// The handle stored here is the pointer before upcasting, as the constructor received it.
    /// </summary>
    public TargaContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_TargaContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.TargaContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_TargaContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// If the pending check throws, the wrapper is already built and owns the native object, but it
    /// is never returned to the caller.
    /// </summary>
    public TargaContainerReader() : this(ModulePINVOKE.new_ContainerProperty_TargaContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Follows the same create, upcast and delete pattern as the other image readers, with no extra
  /// keys.
  /// </summary>
  public class TiffContainerReader : ContainerProperty.ImageContainerReader {
    private HandleRef swigCPtr;

    public TiffContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_TiffContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.TiffContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The delete call is made only while both the handle is non-zero and the flag is set, so a
    /// wrapper around a borrowed pointer never frees it.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_TiffContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public TiffContainerReader() : this(ModulePINVOKE.new_ContainerProperty_TiffContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Adds no keys. It carries its own handle and native lifetime calls for WebPContainerReader.
  /// </summary>
  public class WebPContainerReader : ContainerProperty.ImageContainerReader {
    private HandleRef swigCPtr;

    public WebPContainerReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_WebPContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.WebPContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The same lock-then-release order as the other readers, with base.Dispose reached on every
    /// call.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_WebPContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public WebPContainerReader() : this(ModulePINVOKE.new_ContainerProperty_WebPContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Derives from Container rather than ContainerReader, so writers share none of the reader keys
  /// above. Subclasses add their own keys on top of IsRenamable, IndexFilePath, Template and the
  /// obsolete entries.
  /// </summary>
  public class ContainerWriter : ContainerProperty.Container {
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to Container, while this class keeps the pointer it was given for
    /// its own native calls.
    /// </summary>
    public ContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_ContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.ContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// For an owning ContainerWriter, the delete happens here and Container.Dispose then sees the
    /// flag already cleared.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_ContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName IsRenamable {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ContainerWriter_IsRenamable_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Marked Obsolete, so any use draws a compiler warning pointing to IndexFilePath. The getter
    /// still reads its native key.
    /// </summary>
    [Obsolete("Deprecated on 4/24/23. Please use the IndexFilePath ContainerWriter property.")]
    public static PropertyName CreateIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ContainerWriter_CreateIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// The key named by the obsolete CreateIndex message, read through its own native getter.
    /// </summary>
    public static PropertyName IndexFilePath {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ContainerWriter_IndexFilePath_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Obsolete with no replacement named. The key is still fetched from native code on each
    /// access.
    /// </summary>
    [Obsolete("Deprecated on 5/3/23.")]
    public static PropertyName ContainerFormat {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ContainerWriter_ContainerFormat_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName Template {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ContainerWriter_Template_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Allocates a native ContainerWriter that this wrapper owns, then rethrows any error the
    /// native constructor left pending.
    /// </summary>
    public ContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_ContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Adds seven writer keys beyond the ContainerWriter ones. Like the readers, it keeps its own
  /// handle to the native AafContainerWriter.
  /// </summary>
  public class AafContainerWriter : ContainerProperty.ContainerWriter {
    private HandleRef swigCPtr;

    public AafContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_AafContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.AafContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// For an owning instance the native delete happens here, and ContainerWriter.Dispose then
    /// finds swigCMemOwn false and only zeroes its handle before Container.Dispose runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_AafContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Static keys declared on ContainerWriter can be read through this class's name as well, but
    /// these seven are reachable only through AafContainerWriter.
    /// </summary>
    public static PropertyName FrameChaseUpdateInterval {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AafContainerWriter_FrameChaseUpdateInterval_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName AvidProjectName {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AafContainerWriter_AvidProjectName_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName IsisMxfStorageFolder {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AafContainerWriter_IsisMxfStorageFolder_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName TapeName {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AafContainerWriter_TapeName_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName MasterMobId {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AafContainerWriter_MasterMobId_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName TapeSourcePackage {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AafContainerWriter_TapeSourcePackage_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName AncillaryDataType {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AafContainerWriter_AncillaryDataType_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Creates and owns a native AafContainerWriter, which is released through the three-level
    /// Dispose chain.
    /// </summary>
    public AafContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_AafContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class AbekasContainerWriter : ContainerProperty.ContainerWriter {
    /// <summary>
    /// This writer's own pointer to its native object, kept apart from the upcast form held by
    /// ContainerWriter.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Converts the pointer with ContainerProperty_AbekasContainerWriter_SWIGUpcast before handing
    /// it to ContainerWriter, then stores the unconverted pointer here.
    /// </summary>
    public AbekasContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_AbekasContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
  }

}

}
