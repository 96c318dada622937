/*
 * Wraps a native asset map: an identifier, annotation text, creator, issuer, issue date, volume
 * count and a list of assets. It is read from and written to a CXmlDocument by overriding
 * CXmlSerialization's Read and Write. The class also implements CObject itself, forwarding type
 * checks, hashing, string form and reference counting to native functions. Disposal follows the
 * same pattern as the other wrappers: delete through the derived pointer if owned, zero it, then
 * call base.Dispose inside the lock.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace Obratia.Dib {

public class CDcpAssetMap : CXmlSerialization, CObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CDcpAssetMap_SWIGUpcast. This class keeps the
  /// unconverted one.
  /// </summary>
  public CDcpAssetMap(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDcpAssetMap_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDcpAssetMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is inherited and is set to false before the native delete. A second Dispose finds
  /// a zero handle and skips straight to base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDcpAssetMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CDcpAssetMap_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Unlike the static readonly fields in the other classes, this is fetched from the native
  /// library on every access.
  /// </summary>
  public static string NamespaceUri {
    get {
      string ret = ModulePINVOKE.CDcpAssetMap_NamespaceUri_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string InterOpNamespaceUri {
    get {
      string ret = ModulePINVOKE.CDcpAssetMap_InterOpNamespaceUri_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static void AutoUpcast(ref CDcpAssetMap dibObject)
  {
  }

  /// <summary>
  /// Calls Acquire before wrapping the CObject interface pointer in an owning CDcpAssetMap,
  /// matching CDataReference.Upcast.
  /// </summary>
  public static CDcpAssetMap Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    else
    {
      dibObject.Acquire();
      CDcpAssetMap result = new CDcpAssetMap(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref result);
      return result;
    }
  }
  public object DebugProperties {get {return Module.DebugProperties.Create(this);}}
  public CDcpAssetMap() : this(ModulePINVOKE.new_CDcpAssetMap(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Guid, like DateTimeOffset, resolves to the wrapper type in this namespace. The result owns its
  /// native copy.
  /// </summary>
  public Guid GetIdentifier() {
    Guid ret = new Guid(ModulePINVOKE.CDcpAssetMap_GetIdentifier(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIdentifier(Guid value) {
    ModulePINVOKE.CDcpAssetMap_SetIdentifier(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetAnnotationText() {
    IntPtr cPtr = ModulePINVOKE.CDcpAssetMap_GetAnnotationText(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The managed string is marshalled by P/Invoke. The CString overload below passes a native
  /// pointer instead, or a zero handle for null.
  /// </summary>
  public void SetAnnotationText(string value) {
    ModulePINVOKE.CDcpAssetMap_SetAnnotationText__SWIG_0(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAnnotationText(CString value) {
    ModulePINVOKE.CDcpAssetMap_SetAnnotationText__SWIG_1(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning CString, or null when the native side gives a zero pointer.
  /// </summary>
  public CString GetCreator() {
    IntPtr cPtr = ModulePINVOKE.CDcpAssetMap_GetCreator(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCreator(string value) {
    ModulePINVOKE.CDcpAssetMap_SetCreator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetVolumeCount() {
    int ret = ModulePINVOKE.CDcpAssetMap_GetVolumeCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVolumeCount(int value) {
    ModulePINVOKE.CDcpAssetMap_SetVolumeCount(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public DateTimeOffset GetIssuedDate() {
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.CDcpAssetMap_GetIssuedDate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIssuedDate(DateTimeOffset value) {
    ModulePINVOKE.CDcpAssetMap_SetIssuedDate(swigCPtr, DateTimeOffset.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetIssuer() {
    IntPtr cPtr = ModulePINVOKE.CDcpAssetMap_GetIssuer(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIssuer(string value) {
    ModulePINVOKE.CDcpAssetMap_SetIssuer(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetAssetCount() {
    int ret = ModulePINVOKE.CDcpAssetMap_GetAssetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index goes to native code unchecked. A zero pointer back becomes null, otherwise the asset
  /// wrapper owns what it points to.
  /// </summary>
  public CDcpAssetMapAsset GetAsset(int index) {
    IntPtr cPtr = ModulePINVOKE.CDcpAssetMap_GetAsset(swigCPtr, index);
    CDcpAssetMapAsset ret = (cPtr == IntPtr.Zero) ? null : new CDcpAssetMapAsset(cPtr, true);
    CDcpAssetMapAsset.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enumerator wrapper is created without ownership, so disposing it never deletes the native
  /// enumerator. Its lifetime stays on the native side, unlike the owning wrappers from GetAsset.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapAsset_t GetAssets() {
    IntPtr cPtr = ModulePINVOKE.CDcpAssetMap_GetAssets(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapAsset_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDcpAssetMapAsset_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning asset wrapper, or null for a zero native pointer.
  /// </summary>
  public CDcpAssetMapAsset GetPackingList() {
    IntPtr cPtr = ModulePINVOKE.CDcpAssetMap_GetPackingList(swigCPtr);
    CDcpAssetMapAsset ret = (cPtr == IntPtr.Zero) ? null : new CDcpAssetMapAsset(cPtr, true);
    CDcpAssetMapAsset.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null item is passed as a zero handle. The outcome comes back as an owning Result.
  /// </summary>
  public Result AddAsset(CDcpAssetMapAsset item) {
    Result ret = new Result(ModulePINVOKE.CDcpAssetMap_AddAsset__SWIG_0(swigCPtr, CDcpAssetMapAsset.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds the asset from its parts on the native side. Null CString arguments arrive there as
  /// zero handles, and the bool and int are passed by value.
  /// </summary>
  public Result AddAsset(Guid identifier, CString annotation, bool packing_list, int volume, CString path) {
    Result ret = new Result(ModulePINVOKE.CDcpAssetMap_AddAsset__SWIG_1(swigCPtr, Guid.getCPtr(identifier), CString.getCPtr(annotation), packing_list, volume, CString.getCPtr(path)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Replaces the CXmlSerialization implementation, so reading through a base-class reference still
  /// reaches the asset-map native parser.
  /// </summary>
  public override Result Read(CXmlDocument document) {
    Result ret = new Result(ModulePINVOKE.CDcpAssetMap_Read(swigCPtr, CXmlDocument.getCPtr(document)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CXmlDocument document) {
    Result ret = new Result(ModulePINVOKE.CDcpAssetMap_Write(swigCPtr, CXmlDocument.getCPtr(document)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code of this object, for comparison with the static Type values on the
  /// wrapper classes.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDcpAssetMap_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDcpAssetMap_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual instead of override, so it hides object.GetHashCode. Calls through an
  /// object-typed reference bypass the native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDcpAssetMap_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.ToString and returns a CString wrapper, or null when the native side gives a zero
  /// pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CDcpAssetMap_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act directly on the native object. Upcast calls Acquire
  /// before it creates an owning wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CDcpAssetMap_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CDcpAssetMap_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CDcpAssetMap_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
