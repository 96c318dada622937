/*
 * Exposes managed wrappers over native MXF container writers for the AS-10, AS-11, AS-12, DCP and
 * IMF variants, nested inside ContainerProperty and each deriving from MxfContainerWriter. Every
 * static property calls a native getter for one property key, wraps a non-zero pointer in a
 * PropertyName flagged as not owning the native memory, and rethrows any exception the native side
 * left pending before returning. The AS-10, AS-11, AS-12 and DCP default constructors create a
 * native writer that the wrapper owns. The AS-11, AS-12, DCP and IMF pointer constructors hand an
 * upcast pointer to the base class and keep the derived pointer in their own HandleRef. Their
 * Dispose deletes the derived native object only when owned, clears the shared ownership flag
 * first, and then lets the base class dispose under the same lock.
 */
namespace Obratia.Dib {
public partial class ContainerProperty : System.IDisposable {
  public partial class MxfAs10ContainerWriter : MxfContainerWriter, MxfAs10MetadataSwigInterface {
    /// <summary>
    /// Passes false as the ownership flag, so the returned PropertyName is marked as not owning the
    /// native key; a zero pointer from the getter yields null instead of a wrapper.
    /// </summary>
    public static PropertyName Type {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10ContainerWriter_Type_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The pending-exception check runs after the wrapper is built, so a failure recorded by
        // native code surfaces here as a thrown exception and the built wrapper is never returned.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every key getter in this file, each read calls native code again and builds a new
    /// PropertyName object, so two reads give two distinct references; keep one in a local when it
    /// is used repeatedly.
    /// </summary>
    public static PropertyName MainTitle {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10ContainerWriter_MainTitle_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubTitle {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10ContainerWriter_SubTitle_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TitleDescription {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10ContainerWriter_TitleDescription_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OrganizationName {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10ContainerWriter_OrganizationName_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PersonName {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10ContainerWriter_PersonName_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LocationDescription {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10ContainerWriter_LocationDescription_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// CommonSpanningID, SpanningNumber and CumulativeDuration are separate keys, each reached
    /// through its own native getter name.
    /// </summary>
    public static PropertyName CommonSpanningID {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10ContainerWriter_CommonSpanningID_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SpanningNumber {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10ContainerWriter_SpanningNumber_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A new key added to this class follows the same four steps: native get, null on a zero
    /// pointer, pending-exception check, return.
    /// </summary>
    public static PropertyName CumulativeDuration {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10ContainerWriter_CumulativeDuration_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Chains to the pointer constructor with true, so this wrapper owns the new native writer; the
    /// pending check runs only after that constructor has finished, so a native creation failure
    /// throws from here after the wrapper object exists.
    /// </summary>
    public  MxfAs10ContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_MxfAs10ContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Keeps its own HandleRef to the derived native object alongside the base class's upcast
  /// pointer, and implements MxfAs11MetadataSwigInterface explicitly, so GetInterfaceCPtr is
  /// reachable only through an interface-typed reference.
  /// </summary>
  public class MxfAs11ContainerWriter : MxfContainerWriter, MxfAs11MetadataSwigInterface {
    /// <summary>
    /// Derived-type native pointer, zero after Dispose; deletion and the interface-pointer lookup
    /// go through this handle rather than through the base class's pointer.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base constructor runs first and receives the pointer converted by the native upcast, so
    /// base-class calls use the base view of the object; only afterwards is the original derived
    /// pointer stored. cMemoryOwn goes to the base, which holds the swigCMemOwn flag that Dispose
    /// reads.
    /// </summary>
    public  MxfAs11ContainerWriter(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfAs11ContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Static so it accepts null: a null writer maps to a HandleRef with no wrapper and a zero
    /// handle, which a native call receives as a null pointer.
    /// </summary>
    public static System.Runtime.InteropServices.HandleRef getCPtr(MxfAs11ContainerWriter obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Locking the instance serializes concurrent disposal, such as an explicit call racing a
    /// finalizer-driven one. Example: the first call on an owning wrapper deletes the native object
    /// and zeroes the handle; a second call sees a zero handle, skips deletion and only forwards to
    /// base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // Cleared before the native delete, so by the time base.Dispose runs the shared
            // ownership flag already reads false.
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfAs11ContainerWriter(swigCPtr);
          }
          // Reset even when the wrapper does not own the object, so a borrowed wrapper stops
          // pointing at native memory after Dispose.
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        // Called inside the lock and after the derived pointer is cleared, so base cleanup never
        // interleaves with this class's cleanup.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Hidden from editor completion. The native call converts the derived pointer into the AS-11
    /// metadata interface pointer, and pairing it with this in a HandleRef keeps the wrapper
    /// reachable while a native call uses it.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    System.Runtime.InteropServices.HandleRef MxfAs11MetadataSwigInterface.GetInterfaceCPtr() {
      return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.ContainerProperty_MxfAs11ContainerWriter_MxfAs11MetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// The only AS-11 key declared on this class; as with the others, a zero native pointer gives
    /// null and a pending native exception is thrown instead of returning.
    /// </summary>
    public static PropertyName UkDppProgramme {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs11ContainerWriter_UkDppProgramme_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning default constructor; disposing this instance deletes the native AS-11 writer through
    /// delete_ContainerProperty_MxfAs11ContainerWriter.
    /// </summary>
    public  MxfAs11ContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_MxfAs11ContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Same handle, ownership and disposal layout as the AS-11 writer, with the AS-12 metadata
  /// interface and its own set of static keys.
  /// </summary>
  public class MxfAs12ContainerWriter : MxfContainerWriter, MxfAs12MetadataSwigInterface {
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Given a native pointer p, the base stores the upcast of p while swigCPtr stores p itself, so
    /// the two handles need not hold the same address; each must be used only with the native
    /// functions for its own type.
    /// </summary>
    public  MxfAs12ContainerWriter(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the stored HandleRef itself, so the caller gets the derived pointer rather than the
    /// base pointer, and a zero handle once the writer is disposed.
    /// </summary>
    public static System.Runtime.InteropServices.HandleRef getCPtr(MxfAs12ContainerWriter obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes only when this wrapper owns the native writer; a wrapper built with cMemoryOwn false
    /// just drops its handle and passes on to base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfAs12ContainerWriter(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Explicit implementation: the lookup converts swigCPtr.Handle, so after Dispose it is passed
    /// a zero pointer.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    System.Runtime.InteropServices.HandleRef MxfAs12MetadataSwigInterface.GetInterfaceCPtr() {
      return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_MxfAs12MetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// First AS-12 key; the AdId keys that follow are each read through a separately named native
    /// getter.
    /// </summary>
    public static PropertyName ShimName {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_ShimName_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdIdPrefix {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_AdIdPrefix_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdIdCode {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_AdIdCode_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdIdTitle {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_AdIdTitle_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdIdBrand {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_AdIdBrand_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdIdProduct {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_AdIdProduct_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdIdAdvertiser {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_AdIdAdvertiser_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdIdAgencyOfficeLocation {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_AdIdAgencyOfficeLocation_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdIdLength {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_AdIdLength_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdIdMedium {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_AdIdMedium_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdIdSdFlag {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_AdIdSdFlag_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last AS-12 key; like the rest, it is created per read and marked non-owning.
    /// </summary>
    public static PropertyName AdIdParent {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12ContainerWriter_AdIdParent_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning default constructor; the native writer is deleted through
    /// delete_ContainerProperty_MxfAs12ContainerWriter when this wrapper is disposed.
    /// </summary>
    public  MxfAs12ContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_MxfAs12ContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Derives from MxfContainerWriter without implementing any metadata interface, so it has no
  /// GetInterfaceCPtr; its handle, getCPtr and Dispose follow the AS-11 writer.
  /// </summary>
  public class MxfDcpContainerWriter : MxfContainerWriter {
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Base receives the pointer converted by the DCP upcast function; this class keeps the
    /// unconverted pointer for its own native calls.
    /// </summary>
    public  MxfDcpContainerWriter(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null writer gives a zero handle; otherwise the stored derived handle is returned without
    /// copying through native code.
    /// </summary>
    public static System.Runtime.InteropServices.HandleRef getCPtr(MxfDcpContainerWriter obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the DCP-specific native function only while the handle is non-zero and
    /// owned; repeated calls end up only in base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfDcpContainerWriter(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// AnnotationText and Annotation are distinct keys with separate native getters.
    /// </summary>
    public static PropertyName AnnotationText {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_AnnotationText_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// DCP and IMF writers both declare ContentKind, ContentTitle, Creator, Marker, MarkerSequence,
    /// Annotation and Label, but each class reads them from its own native getter, so use the key
    /// from the writer class actually in use.
    /// </summary>
    public static PropertyName ContentKind {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_ContentKind_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ContentTitle {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_ContentTitle_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Creator {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_Creator_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Issuer {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_Issuer_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ContentVersionText {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_ContentVersionText_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ContentVersionId {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_ContentVersionId_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Marker {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_Marker_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MarkerSequence {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_MarkerSequence_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Annotation {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_Annotation_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Label {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_Label_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Offset {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_Offset_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Read like every other key; the returned PropertyName does not own the native key it wraps.
    /// </summary>
    public static PropertyName MultiChannelAudioProperties {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_MultiChannelAudioProperties_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CompositionMetadata {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfDcpContainerWriter_CompositionMetadata_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owning default constructor; any exception recorded during native creation is thrown once the
    /// chained constructor has stored both pointers.
    /// </summary>
    public  MxfDcpContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_MxfDcpContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class MxfImfContainerWriter : MxfContainerWriter {
    /// <summary>
    /// Derived-type pointer for the IMF writer, set by the pointer constructor and zeroed by
    /// Dispose; like the DCP writer, this class implements no metadata interface.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The IMF upcast function converts the pointer handed to the base; cMemoryOwn decides whether
    /// Dispose later deletes the native writer.
    /// </summary>
    public  MxfImfContainerWriter(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for null, so native calls taking an IMF writer can be given no object.
    /// </summary>
    public static System.Runtime.InteropServices.HandleRef getCPtr(MxfImfContainerWriter obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same order as the other writers: check the handle, clear ownership, delete, zero the handle,
    /// then dispose the base, all under the instance lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfImfContainerWriter(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Static like every IMF key; reading it touches no writer instance or its handle.
    /// </summary>
    public static PropertyName VolIndexRequired {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_VolIndexRequired_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AssetMapRequired {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_AssetMapRequired_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CplRequired {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_CplRequired_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CplFileName {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_CplFileName_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CplIdentifier {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_CplIdentifier_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OplRequired {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_OplRequired_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PklRequired {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_PklRequired_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Creator {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_Creator_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ContentOriginator {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_ContentOriginator_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ContentTitle {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_ContentTitle_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ContentKind {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_ContentKind_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ContentVersionList {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_ContentVersionList_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Separate native getter from the other IMF keys; a zero pointer yields null.
    /// </summary>
    public static PropertyName SameMediaLength {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_SameMediaLength_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same getter pattern; a native failure is thrown from here rather than returning null.
    /// </summary>
    public static PropertyName IncludeDolbyAudioMetadata {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_IncludeDolbyAudioMetadata_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Marker {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_Marker_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MarkerSequence {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_MarkerSequence_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Annotation {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_Annotation_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Label {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_Label_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Scope {
      get {
        System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_Scope_get();
        PropertyName ret = (cPtr == System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        // Last IMF key; a pending native exception is thrown before the wrapper is returned.
        return ret;
      } 
    }

  }

}
}
