/*
 * Wraps a native XML node held by pointer and exposes its tree operations (child lookup, adding
 * and removing children, and creating elements, text, comments and processing instructions) as
 * managed methods over P/Invoke. Each method passes the stored handle to a matching ModulePINVOKE
 * entry point, wraps any returned pointer in a managed object, then rethrows any native error
 * recorded during the call. Returned element, text, comment and string wrappers own their native
 * object, while returned list and character-data wrappers do not. Dispose, or the finalizer as a
 * fallback, frees the native node only if this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CXmlNode : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this node, wrapped in a HandleRef so this object stays alive for the length
  /// of each native call; it is reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native node on dispose. It is cleared before the delete
  /// so that the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes the pointer as given; a zero pointer yields a wrapper whose Dispose does nothing.
  /// </summary>
  public CXmlNode(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a null wrapper be passed to native calls as a zero pointer rather than throwing, as
  /// AddChildNode and RemoveChildNode do with a null child.
  /// </summary>
  public static HandleRef getCPtr(CXmlNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CXmlNode() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check make repeated or concurrent calls harmless: only the first
  /// call that finds a live handle can delete. The handle is cleared even for non-owning wrappers,
  /// so any later native call through this object gets a zero pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CXmlNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for this node's CObject interface pointer, which Upcast and other code
    // use to move between wrapper types.
    return new HandleRef(this, ModulePINVOKE.CXmlNode_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }
  
  /// <summary>
  /// Has no body, so the passed reference is left unchanged.
  /// </summary>
  public static void AutoUpcast(ref CXmlNode dibObject) {
  }

    /// <summary>
    /// Converts any CObject wrapper into a CXmlNode by reusing its interface pointer. The new
    /// wrapper owns that pointer and will call the native delete when disposed, so the object is
    /// acquired first to give the new wrapper a reference of its own. A null argument returns null
    /// without acquiring.
    /// </summary>
    public static CXmlNode Upcast(CObject dibObject) {
      if(dibObject == null)
        return null;
      dibObject.Acquire();
      CXmlNode ret = new CXmlNode(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref ret);
      return ret;
    }

  public object DebugProperties {
    // Builds a new debug object on every read instead of caching one.
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// The list wrapper does not own the native list, so disposing it frees nothing; it returns null
  /// if the native call gives a zero pointer.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNode_t GetChildNodes() {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_GetChildNodes(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNode_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNode_t(cPtr, false);
    // Native errors are recorded as pending during the call and surfaced here as a managed
    // exception, after the native call returns.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddChildNode(CXmlNode child) {
    // The returned Result owns its native result object.
    Result ret = new Result(ModulePINVOKE.CXmlNode_AddChildNode(swigCPtr, CXmlNode.getCPtr(child)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveChildNode(CXmlNode child) {
    ModulePINVOKE.CXmlNode_RemoveChildNode(swigCPtr, CXmlNode.getCPtr(child));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when no matching child exists; otherwise the caller owns the returned element
  /// wrapper and should dispose it.
  /// </summary>
  public CXmlElement GetChildElement(string name) {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_GetChildElement__SWIG_0(swigCPtr, name);
    CXmlElement ret = (cPtr == IntPtr.Zero) ? null : new CXmlElement(cPtr, true);
    CXmlElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the single-name lookup, but the match also uses the namespace URI.
  /// </summary>
  public CXmlElement GetChildElement(string namespace_uri, string name) {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_GetChildElement__SWIG_1(swigCPtr, namespace_uri, name);
    CXmlElement ret = (cPtr == IntPtr.Zero) ? null : new CXmlElement(cPtr, true);
    CXmlElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns all child elements; the overloads below narrow the list by name, or by namespace URI
  /// and name.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t GetChildElements() {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_GetChildElements__SWIG_0(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t GetChildElements(string name) {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_GetChildElements__SWIG_1(swigCPtr, name);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t GetChildElements(string namespace_uri, string name) {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_GetChildElements__SWIG_2(swigCPtr, namespace_uri, name);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlElement_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddChildElement(CXmlElement child) {
    Result ret = new Result(ModulePINVOKE.CXmlNode_AddChildElement(swigCPtr, CXmlElement.getCPtr(child)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new processing instruction is returned as an owning wrapper; nothing in this method
  /// attaches it to the tree.
  /// </summary>
  public CXmlProcessingInstruction CreateProcessingInstruction(string text) {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_CreateProcessingInstruction(swigCPtr, text);
    CXmlProcessingInstruction ret = (cPtr == IntPtr.Zero) ? null : new CXmlProcessingInstruction(cPtr, true);
    CXmlProcessingInstruction.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CXmlComment CreateComment(string comment) {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_CreateComment(swigCPtr, comment);
    CXmlComment ret = (cPtr == IntPtr.Zero) ? null : new CXmlComment(cPtr, true);
    CXmlComment.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null namespace or attribute lists reach the native side as zero pointers through their getCPtr
  /// helpers.
  /// </summary>
  public CXmlElement CreateElement(string name, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNamespace_t namespaces, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t attributes) {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_CreateElement__SWIG_0(swigCPtr, name, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNamespace_t.getCPtr(namespaces), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t.getCPtr(attributes));
    CXmlElement ret = (cPtr == IntPtr.Zero) ? null : new CXmlElement(cPtr, true);
    CXmlElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CXmlElement CreateElement(string namespace_uri, string name, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNamespace_t namespaces, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t attributes) {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_CreateElement__SWIG_1(swigCPtr, namespace_uri, name, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlNamespace_t.getCPtr(namespaces), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t.getCPtr(attributes));
    CXmlElement ret = (cPtr == IntPtr.Zero) ? null : new CXmlElement(cPtr, true);
    CXmlElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overloads above but takes no namespace list; this one and the next take no
  /// namespace list argument.
  /// </summary>
  public CXmlElement CreateElement(string name, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t attributes) {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_CreateElement__SWIG_2(swigCPtr, name, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t.getCPtr(attributes));
    CXmlElement ret = (cPtr == IntPtr.Zero) ? null : new CXmlElement(cPtr, true);
    CXmlElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CXmlElement CreateElement(string namespace_uri, string name, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t attributes) {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_CreateElement__SWIG_3(swigCPtr, namespace_uri, name, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t.getCPtr(attributes));
    CXmlElement ret = (cPtr == IntPtr.Zero) ? null : new CXmlElement(cPtr, true);
    CXmlElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The text comes in as a native CString wrapper, not a managed string, so a null argument is
  /// sent as a zero pointer.
  /// </summary>
  public CXmlText CreateText(CString text) {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_CreateText(swigCPtr, CString.getCPtr(text));
    CXmlText ret = (cPtr == IntPtr.Zero) ? null : new CXmlText(cPtr, true);
    CXmlText.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike CreateText, the returned character-data wrapper does not own its native object.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CXmlCharacterData CreateCharacterData(CString text) {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_CreateCharacterData(swigCPtr, CString.getCPtr(text));
    SWIGTYPE_p_Obratia__Dib__CXmlCharacterData ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CXmlCharacterData(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code; IsType tests this node against a given code.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CXmlNode_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CXmlNode_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual here without override, so it hides object.GetHashCode instead of overriding
  /// it, and the hash comes from the native object.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CXmlNode_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native CString, not a managed string, and the caller owns it; it hides
  /// object.ToString in the same way.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CXmlNode_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release adjust the native object's reference count, and GetReferences reads it;
  /// each Acquire should be matched by a Release.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CXmlNode_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CXmlNode_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CXmlNode_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
