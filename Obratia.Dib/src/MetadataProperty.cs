/*
 * Exposes a native metadata-property library to .NET through thin wrapper classes. Each wrapper
 * holds a native pointer inside a HandleRef plus a flag saying whether it owns that pointer.
 * Dispose or the finalizer frees the native object only when it is owned, and then zeroes the
 * handle. The nested classes group static PropertyName getters by component: each getter calls a
 * ModulePINVOKE entry point, wraps the returned pointer without taking ownership, and rethrows any
 * exception the native layer left pending. Calls run in a fixed order: native call, wrap,
 * exception check, return.
 */
namespace Obratia.Dib {

  /// <summary>
  /// Outer wrapper around one native object, and the container for the nested property-name groups
  /// below. Its lifetime handling (owning flag, locked Dispose, finalizer fallback) is repeated
  /// unchanged in every nested class.
  /// </summary>
  public class MetadataProperty : global::System.IDisposable {
    /// <summary>
    /// The native pointer, held in a HandleRef whose wrapper is this object. This keeps the managed
    /// wrapper reachable for the length of any P/Invoke call that receives it, so the finalizer
    /// cannot free the native object during that call.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object on disposal. False for borrowed
    /// pointers, which are only forgotten.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Wraps an existing native pointer as given, with no check. A zero pointer yields a wrapper
    /// whose Dispose does nothing. Passing true for a pointer something else also frees would
    /// delete it twice.
    /// </summary>
    public MetadataProperty(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets callers pass a possibly null wrapper to native code. Null maps to a zero handle, so the
    /// native side receives a null pointer instead of the managed side throwing
    /// NullReferenceException.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(MetadataProperty obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Fallback for wrappers never disposed. The disposing argument is ignored by Dispose(bool), so
    /// the finalizer frees an owned native object exactly as an explicit Dispose would.
    /// </summary>
    ~MetadataProperty() {
      Dispose(false);
    }

    /// <summary>
    /// Frees the native object now. SuppressFinalize then stops the finalizer from running the same
    /// release again.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock makes concurrent Dispose calls on one wrapper run one at a time, so only one of
    /// them can see the non-zero handle and do the release.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          // The flag is cleared before the native delete call. If that call throws, a later
          // Dispose still will not try to delete the same pointer again.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_MetadataProperty(swigCPtr);
          }
          // Zeroing the handle makes every later Dispose a no-op. Borrowed pointers reach this
          // line too, so they are dropped without being deleted.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Creates a new native object that this wrapper owns. The chained constructor stores the
    /// pointer first, and only then is the native error state checked.
    /// </summary>
    public MetadataProperty() : this(ModulePINVOKE.new_MetadataProperty(), true) {
      // The native layer records failures instead of throwing across the boundary. This line turns
      // any recorded failure into a managed exception before the caller gets the object.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Groups the property names for the ancillary metadata formatter. The instance exists only to
    /// own a native object; every property is static and needs no instance.
    /// </summary>
    public class AncillaryMetadataFormatter : global::System.IDisposable {
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      protected bool swigCMemOwn;

      public AncillaryMetadataFormatter(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      /// <summary>
      /// Same null-to-zero-handle mapping as the outer getCPtr, typed for this nested class.
      /// </summary>
      public static global::System.Runtime.InteropServices.HandleRef getCPtr(MetadataProperty.AncillaryMetadataFormatter obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }

      ~AncillaryMetadataFormatter() {
        Dispose(false);
      }

      public void Dispose() {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Same ordering as the outer class: clear the ownership flag, delete through the
      /// class-specific native entry point, then zero the handle.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              ModulePINVOKE.delete_MetadataProperty_AncillaryMetadataFormatter(swigCPtr);
            }
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// Each read makes a fresh native call and a fresh wrapper, so two reads return distinct
      /// PropertyName objects. The getter never caches or compares them.
      /// </summary>
      public static PropertyName PreserveOriginalAnc { 
        get {
          // Fetches the native address of the property-name object. No arguments are passed, so
          // the result does not depend on any instance.
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_AncillaryMetadataFormatter_PreserveOriginalAnc_get();
          // A zero address becomes null rather than an empty wrapper. False marks the wrapper as
          // non-owning, so disposing the returned PropertyName leaves the native object in place
          // for the next read.
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          // The pending-exception check comes after wrapping and before returning. A native
          // failure therefore discards the wrapper just built and surfaces as an exception instead
          // of a null or stale result.
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Follows the same fetch, wrap-as-borrowed, check, return sequence as PreserveOriginalAnc,
      /// through its own native entry point. The same holds for the getters below.
      /// </summary>
      public static PropertyName VancAfdLineNumber { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_AncillaryMetadataFormatter_VancAfdLineNumber_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName VancAfdField1LineNumber { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_AncillaryMetadataFormatter_VancAfdField1LineNumber_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName VancAfdField2LineNumber { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_AncillaryMetadataFormatter_VancAfdField2LineNumber_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName VancVitcLineNumber { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_AncillaryMetadataFormatter_VancVitcLineNumber_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName VancVitcField1LineNumber { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_AncillaryMetadataFormatter_VancVitcField1LineNumber_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName VancVitcField2LineNumber { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_AncillaryMetadataFormatter_VancVitcField2LineNumber_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName InsertDefaultCaptionServiceDescriptor { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_AncillaryMetadataFormatter_InsertDefaultCaptionServiceDescriptor_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// The same name also appears in two other nested classes. Each copy calls its own native
      /// getter, so use the one belonging to the component being configured.
      /// </summary>
      public static PropertyName Encode708WideMode { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_AncillaryMetadataFormatter_Encode708WideMode_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owns the native formatter object it creates, and rethrows any native construction failure
      /// before returning.
      /// </summary>
      public AncillaryMetadataFormatter() : this(ModulePINVOKE.new_MetadataProperty_AncillaryMetadataFormatter(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

    }

    /// <summary>
    /// Holds the property names for the AFD metadata inserter. Lifetime handling matches the outer
    /// class, with deletion routed to this class's own native delete function.
    /// </summary>
    public class AfdMetadataInserter : global::System.IDisposable {
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      protected bool swigCMemOwn;

      public AfdMetadataInserter(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      public static global::System.Runtime.InteropServices.HandleRef getCPtr(MetadataProperty.AfdMetadataInserter obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }

      ~AfdMetadataInserter() {
        Dispose(false);
      }

      public void Dispose() {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            // The ownership flag is read and cleared under the lock, so a second Dispose racing
            // this one finds the flag false and skips the delete.
            if (swigCMemOwn) {
              swigCMemOwn = false;
              ModulePINVOKE.delete_MetadataProperty_AfdMetadataInserter(swigCPtr);
            }
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// Returns null only when the native getter hands back a zero address. Any other address is
      /// wrapped as borrowed.
      /// </summary>
      public static PropertyName AfdValue { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_AfdMetadataInserter_AfdValue_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Identical pattern to AfdValue, through a separate native getter.
      /// </summary>
      public static PropertyName AfdAspectRatio { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_AfdMetadataInserter_AfdAspectRatio_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Builds and owns a native inserter. The exception check runs after the pointer is already
      /// stored, so a failed construction still leaves the wrapper holding whatever pointer came
      /// back.
      /// </summary>
      public AfdMetadataInserter() : this(ModulePINVOKE.new_MetadataProperty_AfdMetadataInserter(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

    }

    /// <summary>
    /// Holds the largest group of names, for the XDS metadata inserter. Every property is static
    /// and independent; none of them reads or changes the instance's native pointer.
    /// </summary>
    public class XdsMetadataInserter : global::System.IDisposable {
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      protected bool swigCMemOwn;

      public XdsMetadataInserter(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      public static global::System.Runtime.InteropServices.HandleRef getCPtr(MetadataProperty.XdsMetadataInserter obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }

      ~XdsMetadataInserter() {
        Dispose(false);
      }

      public void Dispose() {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              ModulePINVOKE.delete_MetadataProperty_XdsMetadataInserter(swigCPtr);
            }
            // Reached whether or not the wrapper owned the pointer. A borrowed pointer is only
            // forgotten here.
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// The returned PropertyName is non-owning. Callers may dispose it or let it be collected
      /// without affecting the native name object.
      /// </summary>
      public static PropertyName XdsVchipRate { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_XdsMetadataInserter_XdsVchipRate_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName XdsCgmsaRate { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_XdsMetadataInserter_XdsCgmsaRate_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName XdsGenericRate { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_XdsMetadataInserter_XdsGenericRate_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName XdsVchipType { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_XdsMetadataInserter_XdsVchipType_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName XdsVchipRating { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_XdsMetadataInserter_XdsVchipRating_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName XdsVchipFlags { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_XdsMetadataInserter_XdsVchipFlags_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName XdsCgmsaData { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_XdsMetadataInserter_XdsCgmsaData_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName XdsGenericData { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_XdsMetadataInserter_XdsGenericData_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// The pending-exception check applies here just as in the sibling getters, so a native
      /// failure while fetching this name throws instead of returning a wrapper.
      /// </summary>
      public static PropertyName XdsGenericTypeCode { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_XdsMetadataInserter_XdsGenericTypeCode_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName XdsProgramNameRate { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_XdsMetadataInserter_XdsProgramNameRate_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName XdsProgramName { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_XdsMetadataInserter_XdsProgramName_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName XdsProgramTypeRate { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_XdsMetadataInserter_XdsProgramTypeRate_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName XdsProgramType { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_XdsMetadataInserter_XdsProgramType_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// A new native inserter owned by this wrapper. Dispose it, or rely on the finalizer, to
      /// release it.
      /// </summary>
      public XdsMetadataInserter() : this(ModulePINVOKE.new_MetadataProperty_XdsMetadataInserter(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

    }

    /// <summary>
    /// Holds the property names for the VITC timecode inserter. Its disposal logic is the same
    /// per-class pattern, bound to this class's delete function.
    /// </summary>
    public class VitcTimecodeMetadataInserter : global::System.IDisposable {
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      protected bool swigCMemOwn;

      public VitcTimecodeMetadataInserter(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      public static global::System.Runtime.InteropServices.HandleRef getCPtr(MetadataProperty.VitcTimecodeMetadataInserter obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }

      ~VitcTimecodeMetadataInserter() {
        Dispose(false);
      }

      public void Dispose() {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              // Only an owning wrapper reaches this native delete. The HandleRef keeps the wrapper
              // alive until the call returns.
              ModulePINVOKE.delete_MetadataProperty_VitcTimecodeMetadataInserter(swigCPtr);
            }
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// Like every getter here, it allocates a new managed wrapper on each read but never a new
      /// native object. The native address comes from the library each time.
      /// </summary>
      public static PropertyName SourceVitcTimecode { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_VitcTimecodeMetadataInserter_SourceVitcTimecode_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Same fetch, borrowed wrap and exception check as SourceVitcTimecode, through its own
      /// native entry point.
      /// </summary>
      public static PropertyName DestinationVitcTimecode { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_VitcTimecodeMetadataInserter_DestinationVitcTimecode_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName DisplayOrderTimecode { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_VitcTimecodeMetadataInserter_DisplayOrderTimecode_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owns the native object it creates. Native construction errors are rethrown here as managed
      /// exceptions.
      /// </summary>
      public VitcTimecodeMetadataInserter() : this(ModulePINVOKE.new_MetadataProperty_VitcTimecodeMetadataInserter(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

    }

    /// <summary>
    /// Holds the property names for the temporal interpolator. Instances exist only to manage a
    /// native object's lifetime; the properties are static.
    /// </summary>
    public class MetadataTemporalInterpolator : global::System.IDisposable {
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      protected bool swigCMemOwn;

      public MetadataTemporalInterpolator(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      public static global::System.Runtime.InteropServices.HandleRef getCPtr(MetadataProperty.MetadataTemporalInterpolator obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }

      ~MetadataTemporalInterpolator() {
        Dispose(false);
      }

      public void Dispose() {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              ModulePINVOKE.delete_MetadataProperty_MetadataTemporalInterpolator(swigCPtr);
            }
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// A zero pointer from the native getter yields null. Callers must handle null before using
      /// the result.
      /// </summary>
      public static PropertyName TimeCompressionRatio { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_MetadataTemporalInterpolator_TimeCompressionRatio_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName InitialTimeCode { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_MetadataTemporalInterpolator_InitialTimeCode_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      public static PropertyName StartTimeCodeOverride { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_MetadataTemporalInterpolator_StartTimeCodeOverride_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Creates and owns a native interpolator, surfacing any native construction failure before
      /// the caller sees the object.
      /// </summary>
      public MetadataTemporalInterpolator() : this(ModulePINVOKE.new_MetadataProperty_MetadataTemporalInterpolator(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

    }

    /// <summary>
    /// Holds the property names for the 708 temporal interpolator. Two of them carry Obsolete
    /// attributes; the rest follow the usual pattern.
    /// </summary>
    public class C708TemporalInterpolator : global::System.IDisposable {
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      protected bool swigCMemOwn;

      public C708TemporalInterpolator(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      public static global::System.Runtime.InteropServices.HandleRef getCPtr(MetadataProperty.C708TemporalInterpolator obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }

      ~C708TemporalInterpolator() {
        Dispose(false);
      }

      public void Dispose() {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              ModulePINVOKE.delete_MetadataProperty_C708TemporalInterpolator(swigCPtr);
            }
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// The attribute only produces a compiler warning at call sites. The getter below still calls
      /// into the native library and can still return a wrapper or throw.
      /// </summary>
      [System.Obsolete("Deprecated on 7/21/2026. This property is no longer used.")]
      public static PropertyName IgnoreClosedCaptionErrors { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_C708TemporalInterpolator_IgnoreClosedCaptionErrors_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Also marked Obsolete, yet its body is the same live native fetch as the other getters,
      /// with the same null and exception handling.
      /// </summary>
      [System.Obsolete("Deprecated on 7/21/2026. This property is no longer used.")]
      public static PropertyName Repack708 { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_C708TemporalInterpolator_Repack708_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Separate native entry point from the Encode708WideMode getters in the other two classes.
      /// Each returns its own borrowed name wrapper.
      /// </summary>
      public static PropertyName Encode708WideMode { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_C708TemporalInterpolator_Encode708WideMode_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// The name of the same spelling in C608ToC708MetadataTranslator comes from a different
      /// native getter. The two results are not shown to be the same object.
      /// </summary>
      public static PropertyName CaptionServiceCount { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_C708TemporalInterpolator_CaptionServiceCount_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Owns the native object it creates, with the usual pending-exception check after
      /// construction.
      /// </summary>
      public C708TemporalInterpolator() : this(ModulePINVOKE.new_MetadataProperty_C708TemporalInterpolator(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

    }

    /// <summary>
    /// Holds the property names for the 608-to-708 metadata translator. Lifetime handling and
    /// getter shape are identical to the other nested classes.
    /// </summary>
    public class C608ToC708MetadataTranslator : global::System.IDisposable {
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      protected bool swigCMemOwn;

      public C608ToC708MetadataTranslator(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      public static global::System.Runtime.InteropServices.HandleRef getCPtr(MetadataProperty.C608ToC708MetadataTranslator obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }

      ~C608ToC708MetadataTranslator() {
        Dispose(false);
      }

      public void Dispose() {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              // Deletion goes through the translator's own native delete function, and only when
              // this wrapper owns the pointer.
              ModulePINVOKE.delete_MetadataProperty_C608ToC708MetadataTranslator(swigCPtr);
            }
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// The native getter is called on every read. The resulting wrapper does not own the native
      /// name and must not be relied on to free it.
      /// </summary>
      public static PropertyName Preserve708IfExists { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_C608ToC708MetadataTranslator_Preserve708IfExists_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// One of the three Encode708WideMode getters in this file, each reading its own native entry
      /// point.
      /// </summary>
      public static PropertyName Encode708WideMode { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_C608ToC708MetadataTranslator_Encode708WideMode_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Fetches this class's own caption-service-count name. It follows the same null-on-zero,
      /// borrowed-wrapper and exception-check sequence as every other getter.
      /// </summary>
      public static PropertyName CaptionServiceCount { 
        get {
          global::System.IntPtr cPtr = ModulePINVOKE.MetadataProperty_C608ToC708MetadataTranslator_CaptionServiceCount_get();
          PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Creates and owns a native translator. Any failure the native layer recorded during
      /// construction is thrown here.
      /// </summary>
      public C608ToC708MetadataTranslator() : this(ModulePINVOKE.new_MetadataProperty_C608ToC708MetadataTranslator(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

    }

  }

}
