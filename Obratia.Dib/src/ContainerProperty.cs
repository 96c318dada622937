/*
 * Wraps native container-property objects, and nested per-format metadata objects, as disposable
 * managed handles, and exposes static getters that return PropertyName wrappers for named metadata
 * fields. Each class holds a HandleRef to a native pointer plus a flag saying whether the wrapper
 * owns that pointer. The parameterless constructors create a native object through ModulePINVOKE
 * and take ownership, while the (IntPtr, bool) constructors adopt an existing pointer with
 * whatever ownership the caller passes. Disposal, explicit or from the finalizer, calls the
 * matching delete entry point only while ownership is held, then zeroes the handle so later
 * disposal does nothing. After each native call, ModulePINVOKE.SWIGPendingException is checked and
 * any exception it holds is thrown on the managed side.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class ContainerProperty : IDisposable {
  /// <summary>
  /// Native pointer wrapped with this object as its owner, so the wrapper stays reachable for the
  /// duration of any platform call that receives it; reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object; cleared before the
  /// delete call so no later path can delete it a second time.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; pass true only when nothing else will delete it, because
  /// Dispose or the finalizer will then call delete_ContainerProperty on it.
  /// </summary>
  public ContainerProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static rather than instance so a null wrapper can be passed: it yields a HandleRef with no
  /// wrapper and IntPtr.Zero, giving native calls a null pointer instead of a
  /// NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(ContainerProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose(false) when the object is collected without an explicit Dispose, so an owned
  /// native object is still handed to the delete call.
  /// </summary>
  ~ContainerProperty() {
    Dispose(false);
  }

  /// <summary>
  /// Releases the native side now and suppresses finalization, since the finalizer would only find
  /// a zero handle after this.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Idempotent: the first call releases and zeroes the handle, and any later call, from user code
  /// or the finalizer, sees IntPtr.Zero and skips the body.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // Serialises concurrent disposal on the same instance, so two callers cannot both pass the
    // ownership test and delete the native object twice.
    lock(this) {
      // A zero handle means either already disposed or adopted from a null pointer; in both cases
      // there is nothing to delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        // For a non-owning wrapper, such as one built with cMemoryOwn false, this is skipped and
        // only the handle is cleared, leaving the native object to its real owner.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ContainerProperty(swigCPtr);
        }
        // Zeroed whether or not a delete happened, so the wrapper no longer refers to native
        // memory it may not own.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates the native object and claims ownership through the chained constructor before the
  /// exception check runs, so the handle is already stored if that check throws.
  /// </summary>
  public ContainerProperty() : this(ModulePINVOKE.new_ContainerProperty(), true) {
    // The native constructor can record an error instead of failing directly; this turns it into a
    // managed exception thrown to the caller.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Handle wrapper for one metadata kind, plus static getters for the property names it defines;
  /// its lifetime rules are the same as the outer class, but it deletes through
  /// delete_ContainerProperty_MovMetadata.
  /// </summary>
  public class MovMetadata : MovMetadataSwigInterface, IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// Adopting constructor; with cMemoryOwn true this wrapper deletes the pointer on disposal,
    /// with false it never does.
    /// </summary>
    public MovMetadata(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero HandleRef for null so callers can pass an absent object straight into a
    /// native call.
    /// </summary>
    public static HandleRef getCPtr(ContainerProperty.MovMetadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Finalizer fallback so an owned native object is still handed to its delete call when Dispose
    /// is never called.
    /// </summary>
    ~MovMetadata() {
      Dispose(false);
    }

    /// <summary>
    /// Explicit release path; suppressing finalization is correct because disposal leaves nothing
    /// further to release.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Same pattern as the outer Dispose: under the lock, delete only if owned, clear ownership
    /// first, then zero the handle so repeats are no-ops.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MovMetadata(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Hidden from editor completion because the method serves interop plumbing; it is only
    /// reachable through the interface, being an explicit implementation.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef MovMetadataSwigInterface.GetInterfaceCPtr() {
      // Passes the raw handle rather than the HandleRef, then wraps the returned pointer with this
      // object as owner so the wrapper stays reachable while the returned handle is in use.
      return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.ContainerProperty_MovMetadata_MovMetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Static, so no instance is needed; each read makes a fresh native call and a fresh wrapper,
    /// so two reads are never the same reference.
    /// </summary>
    public static PropertyName Album {
      get {
        // Fetches the native value for this name; a zero pointer is treated as no value.
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Album_get();
        // Wrapped with ownership false, so disposing the returned PropertyName is not meant to
        // delete the native value this getter points to; IntPtr.Zero maps to null.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // Checked after wrapping, so if an error was recorded the non-owning wrapper is simply
        // discarded and the exception propagates instead of a result.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same shape as Album: a new non-owning wrapper per read, or null for a zero pointer.
    /// </summary>
    public static PropertyName Artist {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Artist_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Artwork {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Artwork_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Author {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Author_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Comment {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Comment_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Copyright {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Copyright_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns a property name, not a date value; the caller uses it to identify the field.
    /// </summary>
    public static PropertyName CreationDate {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_CreationDate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Description {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Description_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Director {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Director_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Title {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Title_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every getter here, may return null when the native side yields a zero pointer, so
    /// callers should check before use.
    /// </summary>
    public static PropertyName Genre {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Genre_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Information {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Information_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Keywords {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Keywords_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Location {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Location_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Make {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Make_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Model {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Model_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Producer {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Producer_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Publisher {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Publisher_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Software {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Software_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Year {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_Year_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Follows the same fetch, wrap, then exception-check order as the other getters in this class.
    /// </summary>
    public static PropertyName UserCollection {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_UserCollection_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UserRating {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MovMetadata_UserRating_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native object; disposing it calls
    /// delete_ContainerProperty_MovMetadata.
    /// </summary>
    public MovMetadata() : this(ModulePINVOKE.new_ContainerProperty_MovMetadata(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Handle wrapper for another metadata kind, with one static property-name getter; ownership and
  /// disposal follow the same rules, deleting through delete_ContainerProperty_MxfAs02Metadata.
  /// </summary>
  public class MxfAs02Metadata : MxfAs02MetadataSwigInterface, IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// Adopts a pointer; ownership decides whether disposal deletes it.
    /// </summary>
    public MxfAs02Metadata(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null input yields a zero handle rather than an exception.
    /// </summary>
    public static HandleRef getCPtr(ContainerProperty.MxfAs02Metadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~MxfAs02Metadata() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Deletes only when owned and not yet disposed; the lock and the early zeroing make a second
    /// call harmless.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfAs02Metadata(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef MxfAs02MetadataSwigInterface.GetInterfaceCPtr() {
      // Explicit interface member: converts this wrapper's handle to the interface-level pointer,
      // keeping this object as the HandleRef owner.
      return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.ContainerProperty_MxfAs02Metadata_MxfAs02MetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Distinct from the ShimName getters of the sibling classes; each calls its own native entry
    /// point, so the returned names are not assumed to be equal.
    /// </summary>
    public static PropertyName ShimName {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs02Metadata_ShimName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owns the freshly created native object; a recorded native error is thrown after the handle
    /// is stored.
    /// </summary>
    public MxfAs02Metadata() : this(ModulePINVOKE.new_ContainerProperty_MxfAs02Metadata(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Handle wrapper for a metadata kind exposing nine static property-name getters, each returning
  /// a new non-owning wrapper or null.
  /// </summary>
  public class MxfAs03Metadata : MxfAs03MetadataSwigInterface, IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// Adopting constructor; true hands deletion responsibility to this wrapper.
    /// </summary>
    public MxfAs03Metadata(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.MxfAs03Metadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~MxfAs03Metadata() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Same guarded, idempotent release as the other wrappers, using
    /// delete_ContainerProperty_MxfAs03Metadata.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfAs03Metadata(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef MxfAs03MetadataSwigInterface.GetInterfaceCPtr() {
      // Maps this object's handle to its interface pointer through a dedicated native entry point.
      return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.ContainerProperty_MxfAs03Metadata_MxfAs03MetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Each read makes a native call; cache the result if it is read in a loop.
    /// </summary>
    public static PropertyName Identifier {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs03Metadata_Identifier_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IdentifierKind {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs03Metadata_IdentifierKind_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ShimName {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs03Metadata_ShimName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SignalStandard {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs03Metadata_SignalStandard_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IntendedAfd {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs03Metadata_IntendedAfd_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SlateTitle {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs03Metadata_SlateTitle_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName NolaCode {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs03Metadata_NolaCode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Rating {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs03Metadata_Rating_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName NielsenStreamIdentifier {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs03Metadata_NielsenStreamIdentifier_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates the native object and takes ownership; disposal deletes it through the matching
    /// delete entry point.
    /// </summary>
    public MxfAs03Metadata() : this(ModulePINVOKE.new_ContainerProperty_MxfAs03Metadata(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Handle wrapper for a metadata kind with eleven static property-name getters; lifetime handling
  /// matches the other nested classes.
  /// </summary>
  public class MxfAs10Metadata : MxfAs10MetadataSwigInterface, IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// With cMemoryOwn false this wrapper only tracks the pointer and never deletes it.
    /// </summary>
    public MxfAs10Metadata(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.MxfAs10Metadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~MxfAs10Metadata() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Clears ownership before deleting, so even if the delete call throws, a later Dispose or
    /// finalizer will not attempt it again.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfAs10Metadata(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef MxfAs10MetadataSwigInterface.GetInterfaceCPtr() {
      return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.ContainerProperty_MxfAs10Metadata_MxfAs10MetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    public static PropertyName ShimName {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10Metadata_ShimName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Named Type, which hides System.Type inside this class, so code here that needs the
    /// reflection type must qualify it.
    /// </summary>
    public static PropertyName Type {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10Metadata_Type_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MainTitle {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10Metadata_MainTitle_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SubTitle {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10Metadata_SubTitle_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TitleDescription {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10Metadata_TitleDescription_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OrganizationName {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10Metadata_OrganizationName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PersonName {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10Metadata_PersonName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LocationDescription {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10Metadata_LocationDescription_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CommonSpanningID {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10Metadata_CommonSpanningID_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SpanningNumber {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10Metadata_SpanningNumber_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns the property name under which that value is stored, not the value itself.
    /// </summary>
    public static PropertyName CumulativeDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs10Metadata_CumulativeDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Owns the new native object; the pending-exception check is the only error signal from the
    /// native constructor.
    /// </summary>
    public MxfAs10Metadata() : this(ModulePINVOKE.new_ContainerProperty_MxfAs10Metadata(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Handle wrapper for a metadata kind with a single static property-name getter, following the
  /// same ownership and disposal rules.
  /// </summary>
  public class MxfAs11Metadata : MxfAs11MetadataSwigInterface, IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// Adopts an existing pointer with caller-chosen ownership.
    /// </summary>
    public MxfAs11Metadata(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.MxfAs11Metadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~MxfAs11Metadata() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Guarded release under lock: delete only if owned, then zero the handle.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfAs11Metadata(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef MxfAs11MetadataSwigInterface.GetInterfaceCPtr() {
      return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.ContainerProperty_MxfAs11Metadata_MxfAs11MetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Fresh non-owning wrapper per read, or null when the native side returns a zero pointer.
    /// </summary>
    public static PropertyName UkDppProgramme {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs11Metadata_UkDppProgramme_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns the native object; a pending native error is thrown here.
    /// </summary>
    public MxfAs11Metadata() : this(ModulePINVOKE.new_ContainerProperty_MxfAs11Metadata(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class MxfAs12Metadata : MxfAs12MetadataSwigInterface, IDisposable {
    /// <summary>
    /// Declared partial, so other members of this class may be declared in another file; this part
    /// holds only the handle plumbing.
    /// </summary>
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// Adopting constructor; ownership decides whether delete_ContainerProperty_MxfAs12Metadata is
    /// called on disposal.
    /// </summary>
    public MxfAs12Metadata(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.MxfAs12Metadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~MxfAs12Metadata() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Idempotent release shared with the sibling wrappers: lock, delete only if owned, then zero
    /// the handle.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfAs12Metadata(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef MxfAs12MetadataSwigInterface.GetInterfaceCPtr() {
      // Wraps the interface pointer returned for this handle with this object as owner, keeping
      // the wrapper reachable while the HandleRef is in use.
      return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.ContainerProperty_MxfAs12Metadata_MxfAs12MetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }
  }

}

}
