/*
 * Gives managed code access to native container-writer objects. Each nested class wraps a native
 * pointer, and most publish static PropertyName keys that are read from native getters. Every
 * static getter asks the native layer for a pointer, turns a zero pointer into null, and wraps any
 * other pointer with ownership set to false. It then rethrows any error the native call left
 * pending. Instances made with a parameterless constructor own their native object, while the
 * (IntPtr, bool) constructors let the caller choose. Dispose deletes an owned derived native
 * object once, under a lock, clears the pointer, and then lets ContainerWriter release its part.
 */
namespace Obratia.Dib {

public partial class ContainerProperty : global::System.IDisposable {

  public partial class AvidMediaContainerWriter: Obratia.Dib.ContainerProperty.ContainerWriter {

    /// <summary>
    /// Builds a new PropertyName around the native key on every read, and nothing is cached. Two
    /// reads therefore return two distinct wrapper objects that share one native pointer, so
    /// reference equality between results is not meaningful.
    /// </summary>
    public static PropertyName PictureEssenceEncodingType {
      get {
        // The native getter takes no arguments and returns the address of a key held on the native
        // side, or zero.
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_PictureEssenceEncodingType_get();
        // A zero pointer gives null instead of a wrapper around address zero. Any other pointer is
        // wrapped with ownership false, so this PropertyName is not marked as the owner of that
        // native key.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The pending check follows the native call because a native failure is only recorded, not
        // thrown across the boundary. If an error is pending, the wrapper just built is dropped
        // and the stored exception is thrown instead of a value being returned.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Follows the same read pattern as PictureEssenceEncodingType: null on a zero pointer, a
    /// non-owning wrapper otherwise, and any pending native error rethrown before returning.
    /// </summary>
    public static PropertyName PictureStoredHeight {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_PictureStoredHeight_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Callers that need a key should check for null, because a zero native pointer becomes null
    /// here rather than an exception.
    /// </summary>
    public static PropertyName PictureFrameLayout {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_PictureFrameLayout_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// VideoTemplate and AudioTemplate are read through separate native getters. A null result for
    /// one says nothing about the other.
    /// </summary>
    public static PropertyName VideoTemplate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_VideoTemplate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioTemplate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_AudioTemplate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Each call crosses into native code again. Callers reading a key in a loop can keep one
    /// result instead of allocating a new wrapper on each pass.
    /// </summary>
    public static PropertyName MaterialName {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_MaterialName_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// If the native getter records an error, this property throws and never returns a partly built
    /// wrapper.
    /// </summary>
    public static PropertyName MaterialPackageTimeCode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_MaterialPackageTimeCode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as the keys above, with the wrapper made non-owning.
    /// </summary>
    public static PropertyName NonVideoEditRateDropFrameFlag {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_NonVideoEditRateDropFrameFlag_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoTrackOutputDisable {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_VideoTrackOutputDisable_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every key in this class, this one is static, so it is read without an
    /// AvidMediaContainerWriter instance and needs no native writer object.
    /// </summary>
    public static PropertyName IsUncompressedSoundCodingAiff {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_IsUncompressedSoundCodingAiff_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This is the last key of this class, with the same null-on-zero, non-owning,
    /// rethrow-after-call sequence.
    /// </summary>
    public static PropertyName PhysicalTimecodeTrackStartPositionFlag {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_AvidMediaContainerWriter_PhysicalTimecodeTrackStartPositionFlag_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a new native writer and passes ownership true, so disposing this instance is what
    /// frees that native object. The pending check afterwards turns a native construction failure
    /// into a managed exception.
    /// </summary>
    public AvidMediaContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_AvidMediaContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Members take the implicit values 0 to 3 in declaration order, so
    /// default(ChainManagerStatusType) is CHAINMANAGER_STATUS_NOTDEFINED. Inserting or reordering
    /// members shifts every later number.
    /// </summary>
    public enum ChainManagerStatusType {
      CHAINMANAGER_STATUS_NOTDEFINED,
      CHAINMANAGER_STATUS_SUCCESS,
      CHAINMANAGER_STATUS_ABORTED,
      CHAINMANAGER_STATUS_NOTDONE
    }

  } // AvidMediaContainerWriter class

  /// <summary>
  /// Wraps a native writer and publishes six static property keys. It keeps its own pointer and
  /// release step alongside those of ContainerWriter.
  /// </summary>
  public class DolbyVisionContainerWriter: Obratia.Dib.ContainerProperty.ContainerWriter {
    /// <summary>
    /// Holds the pointer to the derived native object exactly as the constructor received it. The
    /// base class gets the upcast form instead, which need not be the same address.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The upcast call converts the derived pointer to the ContainerWriter view before the base
    /// constructor runs, so each level holds a pointer of the type its own native calls expect.
    /// cMemoryOwn decides whether Dispose later deletes the native object.
    /// </summary>
    public DolbyVisionContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_DolbyVisionContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      // HandleRef ties this wrapper to the pointer, so the wrapper stays reachable while a
      // platform call that uses the handle is running.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for null, so a native call receives a null pointer instead of this
    /// method dereferencing null. Otherwise it returns the stored derived pointer, not the upcast
    /// one.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(DolbyVisionContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // Locking the instance makes concurrent Dispose calls take turns, so only the first one can
      // see a non-zero handle and act on it.
      lock(this) {
        // A zero handle means the object was already released, so the delete is skipped and only
        // base.Dispose runs.
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          // A non-owning wrapper only drops its handle, and the native object stays with whatever
          // owns it.
          if(swigCMemOwn) {
            // The flag is cleared before the delete, so a repeated Dispose finds it false and
            // cannot delete the same native object twice.
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_DolbyVisionContainerWriter(swigCPtr);
          }
          // Resetting to a zero handle with no target makes later getCPtr calls hand native code a
          // null pointer instead of a freed address.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // The base release runs last, inside the same lock, after the derived pointer has been
        // cleared.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each of the six keys in this class follows one sequence: native getter, null for zero, a
    /// non-owning wrapper, then the pending-error check.
    /// </summary>
    public static PropertyName WriteRevision {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_DolbyVisionContainerWriter_WriteRevision_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Inside this class body, the simple name DateTime refers to this static property and hides
    /// System.DateTime. Code added here must use the fully qualified name to reach the system type.
    /// </summary>
    public static PropertyName DateTime {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_DolbyVisionContainerWriter_DateTime_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns a key rather than an author value. Whatever value goes with the key is set and read
    /// elsewhere through the writer, not through this getter.
    /// </summary>
    public static PropertyName Author {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_DolbyVisionContainerWriter_Author_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Software {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_DolbyVisionContainerWriter_Software_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SoftwareVersion {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_DolbyVisionContainerWriter_SoftwareVersion_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Static and non-owning like the others, so reading it never allocates or frees a native
    /// writer.
    /// </summary>
    public static PropertyName Comment {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_DolbyVisionContainerWriter_Comment_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native writer. If native construction leaves an error pending, the
    /// exception is thrown from here.
    /// </summary>
    public DolbyVisionContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_DolbyVisionContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  } // DolbyVisionContainerWriter class

  /// <summary>
  /// Declares no property keys of its own. It only manages the lifetime of a native writer through
  /// the pointer, getCPtr and Dispose sequence described for DolbyVisionContainerWriter.
  /// </summary>
  public class DvContainerWriter: Obratia.Dib.ContainerProperty.ContainerWriter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Passes the upcast pointer to the base and keeps the derived one, with cMemoryOwn deciding
    /// whether Dispose deletes it.
    /// </summary>
    public DvContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_DvContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument maps to a zero handle. A disposed instance also yields zero, because Dispose
    /// resets the stored handle.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(DvContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the Dv-specific native delete only when the handle is non-zero and owned. It
    /// clears the flag before deleting and always calls base.Dispose afterwards.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_DvContainerWriter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// An instance built here owns its native object, so the caller is responsible for disposing
    /// it.
    /// </summary>
    public DvContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_DvContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  } // DvContainerWriter class

  /// <summary>
  /// Like DvContainerWriter, this class adds no keys and only handles the native object's lifetime.
  /// </summary>
  public class FlvContainerWriter: Obratia.Dib.ContainerProperty.ContainerWriter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Stores the derived pointer locally and hands the upcast pointer to ContainerWriter.
    /// </summary>
    public FlvContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_FlvContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(FlvContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock, the flag cleared before the delete, and the handle reset together make a second
    /// Dispose a no-op at this level.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_FlvContainerWriter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Allocates and owns a new native writer. A pending native error is thrown before the
    /// constructor returns.
    /// </summary>
    public FlvContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_FlvContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  } // FlvContainerWriter class

  /// <summary>
  /// Adds one static key, HashAlgorithm, and a two-member enum next to the lifetime members.
  /// </summary>
  public class FrameHashContainerWriter: Obratia.Dib.ContainerProperty.ContainerWriter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base class receives the upcast pointer, while swigCPtr keeps the derived pointer used by
    /// getCPtr and the delete call.
    /// </summary>
    public FrameHashContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_FrameHashContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(FrameHashContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The delete happens only for an owned, non-zero handle. Ownership is cleared first and the
    /// handle zeroed after.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_FrameHashContainerWriter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns the key itself, not a HashAlgorithmType value. The result is null when the native
    /// getter gives a zero pointer.
    /// </summary>
    public static PropertyName HashAlgorithm {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_FrameHashContainerWriter_HashAlgorithm_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owns the native writer it creates, and rethrows any error the native constructor left
    /// pending.
    /// </summary>
    public FrameHashContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_FrameHashContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// MD5 is 0 and SHA256 is 1 by position, so default(HashAlgorithmType) is MD5. Reordering the
    /// members swaps the numbers that stored or exchanged values map to.
    /// </summary>
    public enum HashAlgorithmType {
      MD5,
      SHA256
    }

  } // FrameHashContainerWriter class

  /// <summary>
  /// Carries no keys and consists only of the shared construction, getCPtr and Dispose members.
  /// </summary>
  public class GxfContainerWriter: Obratia.Dib.ContainerProperty.ContainerWriter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to ContainerWriter and the derived pointer stays in swigCPtr.
    /// </summary>
    public GxfContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_GxfContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(GxfContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Under the lock, an owned non-zero handle is deleted once, then zeroed before base.Dispose
    /// runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_GxfContainerWriter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates an owning wrapper around a new native writer.
    /// </summary>
    public GxfContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_GxfContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  } // GxfContainerWriter class

  /// <summary>
  /// Publishes four static keys alongside the usual pointer and release members.
  /// </summary>
  public class Hdr10PlusContainerWriter: Obratia.Dib.ContainerProperty.ContainerWriter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Stores the derived pointer and gives the base the upcast one. cMemoryOwn controls whether
    /// Dispose deletes.
    /// </summary>
    public Hdr10PlusContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_Hdr10PlusContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(Hdr10PlusContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// A second call finds either a zero handle or a cleared flag, so the native delete runs at
    /// most once.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Hdr10PlusContainerWriter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Same non-owning read as every key in this file, with null when the native pointer is zero.
    /// </summary>
    public static PropertyName Tool {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Hdr10PlusContainerWriter_Tool_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Each read creates a new wrapper, so callers should compare results by their contents rather
    /// than by reference.
    /// </summary>
    public static PropertyName ToolVersion {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Hdr10PlusContainerWriter_ToolVersion_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A pending native error is thrown after the wrapper is built and before it is returned.
    /// </summary>
    public static PropertyName Title {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Hdr10PlusContainerWriter_Title_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This is the last key of this class, and it follows the same read sequence.
    /// </summary>
    public static PropertyName TitleAlternateVersion {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_Hdr10PlusContainerWriter_TitleAlternateVersion_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates and owns a new native writer, and throws if the native side recorded an error.
    /// </summary>
    public Hdr10PlusContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_Hdr10PlusContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  } // Hdr10PlusContainerWriter class

  /// <summary>
  /// Has no keys and handles only the lifetime of its native object.
  /// </summary>
  public class J2kContainerWriter: Obratia.Dib.ContainerProperty.ContainerWriter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to the base, and the derived pointer is kept for getCPtr and the
    /// delete.
    /// </summary>
    public J2kContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_J2kContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(J2kContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes only an owned, non-zero handle, clears the flag first, and always finishes with
    /// base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_J2kContainerWriter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates an owning wrapper. Disposing it frees the native writer.
    /// </summary>
    public J2kContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_J2kContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  } // J2kContainerWriter class

  /// <summary>
  /// Has no keys and handles only the lifetime of its native object.
  /// </summary>
  public class JpegContainerWriter: Obratia.Dib.ContainerProperty.ContainerWriter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to the base, and the derived pointer is kept for getCPtr and the
    /// delete.
    /// </summary>
    public JpegContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_JpegContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(JpegContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes only an owned, non-zero handle, clears the flag first, and always finishes with
    /// base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_JpegContainerWriter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates an owning wrapper. Disposing it frees the native writer.
    /// </summary>
    public JpegContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_JpegContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  } // JpegContainerWriter class

  public partial class ManzanitaContainerWriter: Obratia.Dib.ContainerProperty.ContainerWriter {
    /// <summary>
    /// Holds the derived native pointer, while the base class keeps the upcast pointer received at
    /// construction.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// cMemoryOwn passes through to the base and decides whether Dispose deletes the native object.
    /// Pass false when another owner frees it.
    /// </summary>
    public ManzanitaContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null gives a zero handle. A disposed instance also gives zero because Dispose resets the
    /// stored handle.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(ManzanitaContainerWriter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The same once-only release under a lock, using the delete that matches this class.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_ManzanitaContainerWriter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns a key, not a path. The value for this key is kept elsewhere and is not read by this
    /// getter.
    /// </summary>
    public static PropertyName FilePath {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_FilePath_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Non-owning like every key here, so discarding the result never frees the native key.
    /// </summary>
    public static PropertyName Descriptors {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_Descriptors_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// SubtitledSamplePresentationTime and MetadataSamplePresentationTime are separate native keys
    /// read through separate getters.
    /// </summary>
    public static PropertyName SubtitledSamplePresentationTime {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_SubtitledSamplePresentationTime_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MetadataSamplePresentationTime {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_MetadataSamplePresentationTime_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Each read allocates a new wrapper, so callers that use the key repeatedly can keep one
    /// instance.
    /// </summary>
    public static PropertyName PpsInEveryFrame {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_PpsInEveryFrame_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A zero native pointer gives null here, so callers should check the result before passing it
    /// on.
    /// </summary>
    public static PropertyName ProgramNumber {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_ProgramNumber_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Rate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_Rate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Headroom {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_Headroom_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RandomAccessIndicator {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_RandomAccessIndicator_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same read sequence: native getter, null on zero, non-owning wrapper, then the pending-error
    /// check.
    /// </summary>
    public static PropertyName PatVersion {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_PatVersion_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PcrPid {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_PcrPid_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The name Id refers to this static key everywhere inside the class, so any local use of the
    /// name resolves to this property.
    /// </summary>
    public static PropertyName Id {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_Id_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ConfigFile {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_ConfigFile_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Scte35File, Scte35Pid and Scte35DashPassthrough are three independent keys, each from its
    /// own native getter.
    /// </summary>
    public static PropertyName Scte35File {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_Scte35File_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Scte35Pid {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_Scte35Pid_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Scte35DashPassthrough {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_Scte35DashPassthrough_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A pending native error is rethrown before the key is returned.
    /// </summary>
    public static PropertyName NullStreamPid {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_NullStreamPid_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This is the last key of this class, with the same null-on-zero, non-owning,
    /// rethrow-after-call behaviour as every other key in this file.
    /// </summary>
    public static PropertyName NullStreamRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_ManzanitaContainerWriter_NullStreamRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  } // ManzanitaContainerWriter class

} // ContainerProperty class

} // Obratia.Dib namespace
