/*
 * Gives managed code access to a native asset entry of a Digital Cinema Package asset map: its
 * identifier, annotation text, packing-list flag and the ordered chunks that make up the asset.
 * Read and Write carry the entry to and from an XML element. Each member passes swigCPtr to a
 * native function in ModulePINVOKE, then throws any exception the native side left pending.
 * Whether this wrapper deletes the native object is decided by swigCMemOwn, and Dispose clears
 * both the flag and the handle so the delete runs at most once.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/** <summary>Describes an asset in a Digital Cinema Package.</summary> */
public class CDcpAssetMapAsset : CObject, IDisposable {
  /// <summary>
  /// Native object pointer. HandleRef keeps this wrapper reachable for the length of each native
  /// call, so the finalizer cannot free the object while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// second Dispose or the later finalizer does not delete again.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Wraps an existing native pointer as it is. Pass cMemoryOwn true only when this wrapper should
  /// delete the object when disposed.
  /// </summary>
  public CDcpAssetMapAsset(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to pass to native calls. A null wrapper maps to a zero handle instead of
  /// throwing, which is how null arguments reach native code.
  /// </summary>
  public static HandleRef getCPtr(CDcpAssetMapAsset obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path. Dispose(bool) ignores disposing, so an owned native object is still deleted
  /// here if Dispose was never called.
  /// </summary>
  ~CDcpAssetMapAsset() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on the wrapper so that two concurrent Dispose calls cannot both pass the zero-handle
  /// test and delete the object twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper was already disposed or never held an object, so repeated
      // calls do nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDcpAssetMapAsset(swigCPtr);
        }
        // The handle is cleared even when the wrapper did not own the object, so later member
        // calls pass a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member: it asks native code for the CObject interface pointer of this asset
  /// and ties the returned HandleRef to this wrapper. Upcast methods read it to rewrap the same
  /// native object as another type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    IntPtr ret = ModulePINVOKE.CDcpAssetMapAsset_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new HandleRef(this, ret);
  }

  /// <summary>
  /// Empty: no more specific managed type is picked for this class, so the reference passed in is
  /// left unchanged.
  /// </summary>
  public static void AutoUpcast(ref CDcpAssetMapAsset dibObject) {
  }

  /// <summary>
  /// Rewraps any CObject as an asset over the same native object. Null input returns null.
  /// Otherwise Acquire runs on the source first and the new wrapper is created as owner.
  /// </summary>
  public static CDcpAssetMapAsset Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    // No type check is made here, so the caller must know the object is an asset, for example by
    // testing IsType first.
    CDcpAssetMapAsset dibUpcast = new CDcpAssetMapAsset(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibUpcast);
    return dibUpcast;
  }

  /// <summary>
  /// Builds a new debug view on every read, so the view reflects the current native state.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Creates a new native asset that this wrapper owns, then throws if construction left an
  /// exception pending.
  /// </summary>
  public CDcpAssetMapAsset() : this(ModulePINVOKE.new_CDcpAssetMapAsset(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Guid GetIdentifier() {
    // The returned native value is wrapped in a Guid that owns it. The pending-exception check
    // runs only after the wrap.
    Guid ret = new Guid(ModulePINVOKE.CDcpAssetMapAsset_GetIdentifier(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIdentifier(Guid value) {
    ModulePINVOKE.CDcpAssetMapAsset_SetIdentifier(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>Used to provide a name, description, or other information in a dcp map file.</summary> */
  public CString GetAnnotationText() {
    IntPtr ret = ModulePINVOKE.CDcpAssetMapAsset_GetAnnotationText(swigCPtr);
    // A zero pointer becomes null, so callers must handle a missing annotation. Any other result
    // is a CString that owns its native string.
    CString dibRet = (ret == IntPtr.Zero) ? null : new CString(ret, true);
    CString.AutoUpcast(ref dibRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibRet;
  }

  /** <summary>Used to provide a name, description, or other information in a dcp map file.</summary> */
  public void SetAnnotationText(string value) {
    // Takes a managed string that the P/Invoke layer marshals. The CString overload below goes to
    // a separate native entry point.
    ModulePINVOKE.CDcpAssetMapAsset_SetAnnotationText__SWIG_0(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>Used to provide a name, description, or other information in a dcp map file.</summary> */
  public void SetAnnotationText(CString value) {
    // A null CString is passed as a zero handle through getCPtr.
    ModulePINVOKE.CDcpAssetMapAsset_SetAnnotationText__SWIG_1(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the native flag that marks this asset as a packing list. SetPackingList writes the same
  /// flag.
  /// </summary>
  public bool IsPackingList() {
    bool ret = ModulePINVOKE.CDcpAssetMapAsset_IsPackingList(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPackingList(bool value) {
    ModulePINVOKE.CDcpAssetMapAsset_SetPackingList(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>Returns the number of chunks in the asset.</summary> */
  public int GetChunkCount() {
    // Pair this count with GetChunk to walk the chunks by index.
    int ret = ModulePINVOKE.CDcpAssetMapAsset_GetChunkCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** <summary>Returns the requested chunk from the file.</summary> */
  public CDcpAssetMapChunk GetChunk(int index) {
    // The index goes to native code without a check here. A zero pointer from the native side
    // comes back as null.
    IntPtr ret = ModulePINVOKE.CDcpAssetMapAsset_GetChunk(swigCPtr, index);
    // Every call builds a new owning wrapper, so two calls with the same index give two distinct
    // managed objects.
    CDcpAssetMapChunk dibRet = (ret == IntPtr.Zero) ? null : new CDcpAssetMapChunk(ret, true);
    CDcpAssetMapChunk.AutoUpcast(ref dibRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibRet;
  }

  /** <summary>Returns an enumerator containing all of the asset's chunks.</summary> */
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapChunk_t GetChunks() {
    IntPtr ret = ModulePINVOKE.CDcpAssetMapAsset_GetChunks(swigCPtr);
    // The enumerator is wrapped with ownership false, so this wrapper is not set up to delete the
    // native enumerator.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapChunk_t dibRet = (ret == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapChunk_t(ret, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibRet;
  }

  /// <summary>
  /// Adds the chunk on the native side and returns its status as an owning Result rather than
  /// throwing. A null item is sent as a zero handle.
  /// </summary>
  public Result AddChunk(CDcpAssetMapChunk item) {
    Result ret = new Result(ModulePINVOKE.CDcpAssetMapAsset_AddChunk(swigCPtr, CDcpAssetMapChunk.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills this asset from the XML element parent. Failure comes back in the Result unless the
  /// native side raised a pending exception.
  /// </summary>
  public Result Read(CXmlElement parent) {
    Result ret = new Result(ModulePINVOKE.CDcpAssetMapAsset_Read(swigCPtr, CXmlElement.getCPtr(parent)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes this asset under parent, following the same Result and exception rules as Read.
  /// </summary>
  public Result Write(CXmlElement parent) {
    Result ret = new Result(ModulePINVOKE.CDcpAssetMapAsset_Write(swigCPtr, CXmlElement.getCPtr(parent)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type code of the object. IsType tests against such codes.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDcpAssetMapAsset_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDcpAssetMapAsset_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it runs only through a reference typed as this
  /// class. A call through object uses the standard hash instead.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDcpAssetMapAsset_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.ToString in the same way, and returns a native CString that may be null.
  /// </summary>
  public virtual CString ToString() {
    IntPtr ret = ModulePINVOKE.CDcpAssetMapAsset_ToString(swigCPtr);
    CString dibRet = (ret == IntPtr.Zero) ? null : new CString(ret, true);
    CString.AutoUpcast(ref dibRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibRet;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward to the native reference handling of the object.
  /// Upcast calls Acquire before it creates an owning wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CDcpAssetMapAsset_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CDcpAssetMapAsset_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CDcpAssetMapAsset_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
