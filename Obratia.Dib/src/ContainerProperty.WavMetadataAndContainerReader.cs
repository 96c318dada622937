/*
 * Exposes wrapper classes nested in ContainerProperty. Their static getters fetch PropertyName
 * keys from the native library, and their instances each hold one native object through a
 * HandleRef. The getters and constructors check SWIGPendingException after each native call, so an
 * error recorded on the native side is thrown as a managed exception right after that call. The
 * parameterless constructors allocate a native object and take ownership of it; the (IntPtr, bool)
 * constructors wrap an existing pointer with the ownership given. The readers form a chain from
 * AacContainerReader to ContainerReader to Container, in which each level keeps its own pointer
 * and Dispose runs from the most derived level down to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class ContainerProperty : IDisposable {

  public partial class MxfAs12Metadata : MxfAs12MetadataSwigInterface, IDisposable {
    /// <summary>
    /// Each read calls the native getter again and wraps the result in a new PropertyName, so two
    /// reads never return the same wrapper instance, and a zero pointer yields null. The false flag
    /// is the argument that the wrapper classes below use to mark a pointer as not owned. The
    /// pending-exception check runs after wrapping, so a native error is thrown instead of the
    /// value being returned.
    /// </summary>
    public static PropertyName ShimName {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12Metadata_ShimName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName AdIdPrefix {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12Metadata_AdIdPrefix_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName AdIdCode {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12Metadata_AdIdCode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName AdIdTitle {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12Metadata_AdIdTitle_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName AdIdBrand {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12Metadata_AdIdBrand_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName AdIdProduct {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12Metadata_AdIdProduct_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName AdIdAdvertiser {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12Metadata_AdIdAdvertiser_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName AdIdAgencyOfficeLocation {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12Metadata_AdIdAgencyOfficeLocation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName AdIdLength {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12Metadata_AdIdLength_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName AdIdMedium {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12Metadata_AdIdMedium_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName AdIdSdFlag {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12Metadata_AdIdSdFlag_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName AdIdParent {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfAs12Metadata_AdIdParent_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }
    /// <summary>
    /// Allocates a native object and passes it to the two-argument constructor with ownership set
    /// to true, then checks for a native error. If one is pending, the throw happens after the
    /// wrapper already holds the pointer.
    /// </summary>
    public MxfAs12Metadata() : this(ModulePINVOKE.new_ContainerProperty_MxfAs12Metadata(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Holds one native object and implements WavMetadataSwigInterface so callers can get the
  /// interface view of that object. Its static getters are key lookups that need no instance.
  /// </summary>
  public class WavMetadata : WavMetadataSwigInterface, IDisposable {
    /// <summary>
    /// Pairs the native pointer with this object so the wrapper stays reachable while a P/Invoke
    /// call uses the handle. It becomes a zero handle once disposed.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must delete the native object. It is cleared before the delete,
    /// so the object is freed at most once.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Wraps an existing pointer. Pass true only if this wrapper is to free it; otherwise the
    /// caller stays responsible for its lifetime.
    /// </summary>
    public WavMetadata(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets callers pass a possibly null wrapper to native code: null becomes a HandleRef with a
    /// zero pointer instead of causing a NullReferenceException. For a disposed instance it returns
    /// the zeroed handle.
    /// </summary>
    public static HandleRef getCPtr(ContainerProperty.WavMetadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only if Dispose() was never called, and releases an owned native object that would
    /// otherwise never be freed.
    /// </summary>
    ~WavMetadata() {
      Dispose(false);
    }

    /// <summary>
    /// Frees the native object now and takes this instance off the finalization queue, since the
    /// finalizer would have nothing left to do.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock stops two threads calling Dispose at once from both passing the zero check. The
    /// disposing flag is not consulted, so the finalizer path and the explicit path release the
    /// native object the same way.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means the wrapper was already disposed or never held a pointer, which
        // makes repeated calls harmless.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Ownership is cleared before the delete call, so re-entering this method cannot
            // delete the native object a second time.
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_WavMetadata(swigCPtr);
          }
          // The handle is reset even when the wrapper does not own the object, so getCPtr and
          // GetInterfaceCPtr stop exposing a pointer whose lifetime is managed elsewhere.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// This explicit implementation is hidden from editor completion. It asks native code to
    /// convert this object's pointer into the interface's pointer, so use it rather than the raw
    /// handle where the interface view is expected. Called after Dispose, it passes a zero pointer.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef WavMetadataSwigInterface.GetInterfaceCPtr() {
      return new HandleRef(this, ModulePINVOKE.ContainerProperty_WavMetadata_WavMetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Like every key getter in this file, this is static: it can be read without creating or
    /// disposing a WavMetadata.
    /// </summary>
    public static PropertyName Description {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavMetadata_Description_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName Originator {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavMetadata_Originator_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName OriginatorReference {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavMetadata_OriginatorReference_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName OriginationDate {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavMetadata_OriginationDate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName OriginationTime {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavMetadata_OriginationTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName Umid {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavMetadata_Umid_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName CodingHistory {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavMetadata_CodingHistory_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName TimeReference {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_WavMetadata_TimeReference_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }
    /// <summary>
    /// Creates a native WavMetadata owned by this wrapper. If a native error is pending, the
    /// constructor throws after the wrapper already holds the owned pointer. The finalizer later
    /// deletes that object through Dispose(false).
    /// </summary>
    public WavMetadata() : this(ModulePINVOKE.new_ContainerProperty_WavMetadata(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }


  /// <summary>
  /// Keeps the same ownership and disposal rules as WavMetadata, with its own native delete and
  /// interface conversion functions. Its static getters return the cart keys.
  /// </summary>
  public class CartMetadata : CartMetadataSwigInterface, IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public CartMetadata(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.CartMetadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~CartMetadata() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Follows the same idempotent pattern: take the lock, skip when the handle is zero, clear
    /// ownership before delete_ContainerProperty_CartMetadata, then zero the handle.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_CartMetadata(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef CartMetadataSwigInterface.GetInterfaceCPtr() {
      return new HandleRef(this, ModulePINVOKE.ContainerProperty_CartMetadata_CartMetadataSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Returns null instead of throwing when the native getter gives a zero pointer, so callers
    /// should check the result before use.
    /// </summary>
    public static PropertyName Title {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_Title_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName Artist {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_Artist_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName CutId {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_CutId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName ClientId {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_ClientId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName Category {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_Category_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName Classification {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_Classification_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName OutCue {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_OutCue_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName StartDate {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_StartDate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName StartTime {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_StartTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName EndDate {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_EndDate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName EndTime {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_EndTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName ProducerAppId {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_ProducerAppId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName ProducerAppVersion {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_ProducerAppVersion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName UserText {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_UserText_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName LevelReference {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_LevelReference_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName PostTimers {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_PostTimers_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName Usage {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_Usage_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName Value {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_Value_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName Url {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_Url_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName TagText {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_CartMetadata_TagText_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }
    /// <summary>
    /// Creates a native CartMetadata owned by this wrapper; disposing the instance frees it.
    /// </summary>
    public CartMetadata() : this(ModulePINVOKE.new_ContainerProperty_CartMetadata(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Base of the reader chain. Derived readers pass it an upcast pointer, and its Dispose is the
  /// last step of their disposal.
  /// </summary>
  public class Container : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public Container(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// ContainerReader and its subclasses declare their own getCPtr. Calling this one on a reader
    /// returns the base's upcast handle, not the reader pointer.
    /// </summary>
    public static HandleRef getCPtr(ContainerProperty.Container obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~Container() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// For a derived reader that owned its pointer, the override has already cleared ownership, so
    /// this step only zeroes the upcast handle. The delete here runs for an owned instance that is
    /// exactly a Container.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_Container(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Static members are reachable through derived classes, so ContainerReader.TimeCode reaches
    /// this same getter.
    /// </summary>
    public static PropertyName TimeCode {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Container_TimeCode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName QueueSize {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Container_QueueSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName CacheSize {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Container_CacheSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName CacheCount {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Container_CacheCount_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName Threads {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Container_Threads_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName Credentials {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_Container_Credentials_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }
    /// <summary>
    /// Allocates a native Container owned by this wrapper.
    /// </summary>
    public Container() : this(ModulePINVOKE.new_ContainerProperty_Container(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Adds reader keys to Container. It keeps a second pointer that is typed as the reader, while
  /// the base holds the upcast pointer.
  /// </summary>
  public class ContainerReader : Container {
    /// <summary>
    /// Hides the base field of the same name. Inside this class swigCPtr is the reader pointer,
    /// while Container's methods keep using their own upcast one.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The native upcast turns the reader pointer into a Container pointer before the base stores
    /// it. Both levels share one ownership flag, the base's swigCMemOwn.
    /// </summary>
    public ContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_ContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.ContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Because Dispose(bool) is virtual, this override runs first for any reader, including from
    /// Container's finalizer. For new ContainerReader(): ownership is true, so it is cleared,
    /// delete_ContainerProperty_ContainerReader frees the object and the reader handle is zeroed.
    /// Then base.Dispose finds ownership false and only zeroes the upcast handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_ContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // This call sits inside the lock, and the same thread can re-enter the monitor, so the
        // base's lock(this) does not block. Without the call, the base handle would keep pointing
        // at freed memory.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Reader keys; as static members they are also reachable through AacContainerReader and
    /// AafContainerReader.
    /// </summary>
    public static PropertyName ForgoEssenceInspection {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ContainerReader_ForgoEssenceInspection_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName ReadTimeout {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ContainerReader_ReadTimeout_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName ReadMargin {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ContainerReader_ReadMargin_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }
    /// <summary>
    /// The Obsolete attribute makes the compiler warn at each use of this key. The getter itself
    /// still works like the others.
    /// </summary>
    [global::System.Obsolete("Deprecated on 5/1/2023")]
    public static PropertyName IndexVideoDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ContainerReader_IndexVideoDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName MetadataFlags {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ContainerReader_MetadataFlags_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName IsIndexAtEnd {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ContainerReader_IsIndexAtEnd_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public static PropertyName IsEndOfSamples {
      get {
        IntPtr cPtr = ModulePINVOKE.ContainerProperty_ContainerReader_IsEndOfSamples_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// DisableVbiDecode occupies bit 0 (value 1). The enum has no Flags attribute, so an integer
    /// value that is not a member prints as a number from ToString.
    /// </summary>
    public enum MetadataFlagType {
      DisableVbiDecode = 0x1
    }

    /// <summary>
    /// Allocates a native ContainerReader. The ownership flag true reaches the base through the
    /// two-argument constructor, where the upcast happens.
    /// </summary>
    public ContainerReader() : this(ModulePINVOKE.new_ContainerProperty_ContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Adds no keys of its own here. Creation and deletion go through the native AacContainerReader
  /// functions, at the third level of the pointer chain.
  /// </summary>
  public class AacContainerReader : ContainerReader {
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes the upcast pointer to ContainerReader, whose constructor upcasts once more for
    /// Container, so an instance holds three handles to one native object.
    /// </summary>
    public AacContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_AacContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ContainerProperty.AacContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// For new AacContainerReader(): this level clears ownership and calls
    /// delete_ContainerProperty_AacContainerReader. ContainerReader.Dispose and Container.Dispose
    /// then each see ownership false and only zero their handles, so the object is deleted once,
    /// through its most derived type.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_AacContainerReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // The nested lock(this) calls are re-entrant on the same thread, so the whole chain runs
        // under one monitor until the base returns.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates a native AacContainerReader owned by this wrapper.
    /// </summary>
    public AacContainerReader() : this(ModulePINVOKE.new_ContainerProperty_AacContainerReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public partial class AafContainerReader : ContainerReader {
    /// <summary>
    /// Hides ContainerReader's pointer field. This one holds the pointer typed as this class,
    /// alongside the upcast handles of its bases.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The native upcast to ContainerReader runs before the base stores the pointer, so the bases
    /// hold converted pointers and share the single ownership flag defined in Container.
    /// </summary>
    public AafContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_AafContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns this class's own pointer, not the upcast ones. Null maps to a zero handle, as in the
    /// other getCPtr methods.
    /// </summary>
    public static HandleRef getCPtr(ContainerProperty.AafContainerReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }
}

}
