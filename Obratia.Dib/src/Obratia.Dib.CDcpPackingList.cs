/*
 * Reads and writes a Digital Cinema Packaging List as an XML document. Its header fields are an
 * identifier, annotation, icon, issue date, issuer, creator and group, and it holds an indexed
 * list of packing-list assets. It builds on CXmlSerialization: the constructor passes an upcast
 * pointer to the base class and keeps its own pointer for the calls in this class. Each member
 * forwards to ModulePINVOKE and throws any exception the native side left pending. Dispose
 * releases this class's pointer first, then the base class's.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/** <summary>Supports serializing and deserializing a Digital Cinema Packaging List.</summary> */
public class CDcpPackingList : CXmlSerialization, CObject {
  /// <summary>
  /// Pointer typed for this class's native calls. The base class holds the upcast pointer to the
  /// same object.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// CDcpPackingList_SWIGUpcast converts the pointer to the base class's type before base() stores
  /// it. The ownership flag lives in the base class and applies to both views.
  /// </summary>
  public CDcpPackingList(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDcpPackingList_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null list maps to a zero handle.
  /// </summary>
  public static HandleRef getCPtr(CDcpPackingList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the pointer of this class when owned, then chains to base.Dispose, all under
  /// one lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited, so clearing it here means it is already false when
        // base.Dispose runs.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDcpPackingList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when this handle was already zero, so the base class always gets its own
      // disposal step.
      base.Dispose(disposing);
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    IntPtr ret = ModulePINVOKE.CDcpPackingList_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new HandleRef(this, ret);
  }

  public static void AutoUpcast(ref CDcpPackingList dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise it calls Acquire on the source and builds an owning
  /// packing-list wrapper over its interface pointer, with no type check.
  /// </summary>
  public static CDcpPackingList Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CDcpPackingList dibUpcast = new CDcpPackingList(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibUpcast);
    return dibUpcast;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Static, and read from native code on every access. Nothing is cached on the managed side.
  /// </summary>
  public static string NamespaceUri {
    get {
      string ret = ModulePINVOKE.CDcpPackingList_NamespaceUri_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a new empty native packing list.
  /// </summary>
  public CDcpPackingList() : this(ModulePINVOKE.new_CDcpPackingList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>The packing list UUID</summary> */
  public Guid GetIdentifier() {
    // Returns an owning Guid wrapper around the native identifier value.
    Guid ret = new Guid(ModulePINVOKE.CDcpPackingList_GetIdentifier(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** <summary>The packing list UUID</summary> */
  public void SetIdentifier(Guid value) {
    ModulePINVOKE.CDcpPackingList_SetIdentifier(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>Used to provide a name, description, or other information in a dcp packing list file.</summary> */
  public CString GetAnnotationText() {
    // A zero pointer becomes null when no annotation is set.
    IntPtr ret = ModulePINVOKE.CDcpPackingList_GetAnnotationText(swigCPtr);
    CString dibRet = (ret == IntPtr.Zero) ? null : new CString(ret, true);
    CString.AutoUpcast(ref dibRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibRet;
  }

  /** <summary>Used to provide a name, description, or other information in a dcp packing list file.</summary> */
  public void SetAnnotationText(string value) {
    // Only a managed-string overload exists here, unlike the asset's setter, which also takes a
    // CString.
    ModulePINVOKE.CDcpPackingList_SetAnnotationText(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>Thumbnail icon associated with the package</summary> */
  public SWIGTYPE_p_Obratia__Dib__CValueT_Obratia__Dib__Guid_t GetIcon() {
    // Returns a non-owning wrapper around a native optional Guid value. The getter type differs
    // from the Guid that SetIcon takes.
    IntPtr ret = ModulePINVOKE.CDcpPackingList_GetIcon(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CValueT_Obratia__Dib__Guid_t dibRet = (ret == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_Obratia__Dib__Guid_t(ret, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibRet;
  }

  /** <summary>Thumbnail icon associated with the package</summary> */
  public void SetIcon(Guid value) {
    ModulePINVOKE.CDcpPackingList_SetIcon(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>The last date this packing list was issued</summary> */
  public DateTimeOffset GetIssuedDate() {
    // Wraps the native date in the library's DateTimeOffset type, which owns it. It uses getCPtr,
    // so it is not System.DateTimeOffset.
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.CDcpPackingList_GetIssuedDate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** <summary>The last date this packing list was issued</summary> */
  public void SetIssuedDate(DateTimeOffset value) {
    // The library's DateTimeOffset wrapper is passed by its native handle.
    ModulePINVOKE.CDcpPackingList_SetIssuedDate(swigCPtr, DateTimeOffset.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>Issuer (organization)</summary> */
  public CString GetIssuer() {
    // Issuer text as a CString, or null when the native side returns no string.
    IntPtr ret = ModulePINVOKE.CDcpPackingList_GetIssuer(swigCPtr);
    CString dibRet = (ret == IntPtr.Zero) ? null : new CString(ret, true);
    CString.AutoUpcast(ref dibRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibRet;
  }

  /** <summary>Issuer (organization)</summary> */
  public void SetIssuer(string value) {
    ModulePINVOKE.CDcpPackingList_SetIssuer(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>Creator (organization or human)</summary> */
  public CString GetCreator() {
    // Creator text as a CString, or null when the native side returns no string.
    IntPtr ret = ModulePINVOKE.CDcpPackingList_GetCreator(swigCPtr);
    CString dibRet = (ret == IntPtr.Zero) ? null : new CString(ret, true);
    CString.AutoUpcast(ref dibRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibRet;
  }

  /** <summary>Creator (organization or human)</summary> */
  public void SetCreator(string value) {
    ModulePINVOKE.CDcpPackingList_SetCreator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /** <summary>Content group identifier</summary> */
  public SWIGTYPE_p_Obratia__Dib__CValueT_Obratia__Dib__Guid_t GetGroup() {
    // Like GetIcon, returns a non-owning optional-Guid wrapper, so the group may be absent.
    IntPtr ret = ModulePINVOKE.CDcpPackingList_GetGroup(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CValueT_Obratia__Dib__Guid_t dibRet = (ret == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_Obratia__Dib__Guid_t(ret, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibRet;
  }

  /** <summary>Content group identifier</summary> */
  public void SetGroup(Guid value) {
    ModulePINVOKE.CDcpPackingList_SetGroup(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Number of assets. Use it with GetAsset to walk the list by index.
  /// </summary>
  public int GetAssetCount() {
    int ret = ModulePINVOKE.CDcpPackingList_GetAssetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CDcpPackingListAsset GetAsset(int index) {
    // The index goes to native code without a check here. A zero pointer comes back as null, and
    // any other pointer as a new owning wrapper.
    IntPtr ret = ModulePINVOKE.CDcpPackingList_GetAsset(swigCPtr, index);
    CDcpPackingListAsset dibRet = (ret == IntPtr.Zero) ? null : new CDcpPackingListAsset(ret, true);
    CDcpPackingListAsset.AutoUpcast(ref dibRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibRet;
  }

  public Result AddAsset(CDcpPackingListAsset item) {
    // Adds a ready-made asset object. The overload below builds the asset on the native side from
    // separate fields instead.
    Result ret = new Result(ModulePINVOKE.CDcpPackingList_AddAsset__SWIG_0(swigCPtr, CDcpPackingListAsset.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** <summary>Add an asset with the given identifier and file information to the packing list.</summary> */
  public Result AddAsset(Guid identifier, CString annotation, long size, CByteArray hash, string type, CString file_name) {
    // Each reference argument is passed as a handle, so a null annotation, hash or file name
    // becomes a zero handle. type is marshalled as a managed string.
    Result ret = new Result(ModulePINVOKE.CDcpPackingList_AddAsset__SWIG_1(swigCPtr, Guid.getCPtr(identifier), CString.getCPtr(annotation), size, CByteArray.getCPtr(hash), type, CString.getCPtr(file_name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** <summary>Read the packing list from an XML document.</summary> */
  public override Result Read(CXmlDocument document) {
    // Overrides the CXmlSerialization Read and fills the list from the whole document. Failure is
    // reported in the Result.
    Result ret = new Result(ModulePINVOKE.CDcpPackingList_Read(swigCPtr, CXmlDocument.getCPtr(document)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** <summary>Write the packing list as an XML document.</summary> */
  public override Result Write(CXmlDocument document) {
    // Overrides the CXmlSerialization Write and produces the document from the current fields and
    // assets.
    Result ret = new Result(ModulePINVOKE.CDcpPackingList_Write(swigCPtr, CXmlDocument.getCPtr(document)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type code, for use with IsType.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDcpPackingList_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDcpPackingList_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so the native hash is used only through a reference
  /// typed as this class.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDcpPackingList_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native CString that may be null.
  /// </summary>
  public virtual CString ToString() {
    IntPtr ret = ModulePINVOKE.CDcpPackingList_ToString(swigCPtr);
    CString dibRet = (ret == IntPtr.Zero) ? null : new CString(ret, true);
    CString.AutoUpcast(ref dibRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibRet;
  }

  /// <summary>
  /// Upcast calls Acquire on its source before it wraps the object as an owner.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CDcpPackingList_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CDcpPackingList_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CDcpPackingList_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
