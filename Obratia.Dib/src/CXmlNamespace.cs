using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

/** @ingroup xml_module
\brief An %XML namespace.

This is an object used to represent either a default, unqualified namespace (
that is, a URI with no prefix), or an explicit namespace with both a URI and a prefix. It is used to construct qualified names by concatenating the prefix with any identifier suffixed by a colon, e.g. "prefix:name".
 */
public class CXmlNamespace : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// The field is protected so that derived wrappers can clear it in their own Dispose before they
  /// delete.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The constructor only records the pointer. With cMemoryOwn true, Dispose deletes the native
  /// object.
  /// </summary>
  public CXmlNamespace(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CXmlNamespace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This deletes an owned native object that was never disposed, and it runs on the finalizer
  /// thread.
  /// </summary>
  ~CXmlNamespace() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // This comes after Dispose, so that if Dispose throws, the finalizer is still registered and
    // runs later.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // This serializes concurrent Dispose calls. Clearing the flag before the delete and zeroing
    // the handle afterwards make any repeated call skip the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CXmlNamespace(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // This explicit implementation is hidden from editors. The raw handle is passed, and the
    // returned HandleRef keeps this wrapper alive during any native call that receives it.
    return new HandleRef(this, ModulePINVOKE.CXmlNamespace_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  // This method brings a Dib Object down to a derived Dib Object (typically).
  // Use this if you're forced to deal with a Dib Object without extra information as to what type it is.
  public static void AutoUpcast(ref CXmlNamespace dibObject) {
  }

  // A public upcast function is useful for downcasting.
  // This is expected for use with hosted objects.
  public static CXmlNamespace Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    else {
      // This takes a reference before the owning wrapper below is created over the same object.
      dibObject.Acquire();
      CXmlNamespace ret = new CXmlNamespace(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref ret);
      return ret;
    }
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Construct a namespace with both a URI and a prefix. If the pending error is thrown here, the
  /// owning object was already built, so its finalizer still runs Dispose(false).
  /// </summary>
  public CXmlNamespace(string uri, string prefix) : this(ModulePINVOKE.new_CXmlNamespace__SWIG_1(uri, prefix), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  // Construct a namespace URI with no prefix.
public CXmlNamespace(string uri) : this(ModulePINVOKE.new_CXmlNamespace__SWIG_2(uri), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  // Returns the URI of this namespace.
//
// @return  The URI.
public CString GetUri() {
    IntPtr cPtr = ModulePINVOKE.CXmlNamespace_GetUri(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Returns the prefix of this namespace.
//
// @return  The prefix, or an empty string if none.
public CString GetPrefix() {
    IntPtr cPtr = ModulePINVOKE.CXmlNamespace_GetPrefix(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Joins the given name to the prefix of this namespace
// and returns the result.
//
// If the prefix is empty, the name is returned unchanged.
// @param   name    An unqualified name, such as an attribute.
// @return  A qualified name.
public CString GetQualifiedName(string name) {
    IntPtr cPtr = ModulePINVOKE.CXmlNamespace_GetQualifiedName__SWIG_0(swigCPtr, name);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  // Joins the given name to the prefix of this namespace
// and returns the result.
//
// If the prefix is empty, the name is returned unchanged.
// @param   name    A namespace-qualified or unqualified name, such as an attribute.
// @return  A qualified name.
public CString GetQualifiedName(CString name) {
    IntPtr cPtr = ModulePINVOKE.CXmlNamespace_GetQualifiedName__SWIG_1(swigCPtr, CString.getCPtr(name));
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CXmlNamespace_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CXmlNamespace_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CXmlNamespace_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CXmlNamespace_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CXmlNamespace_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CXmlNamespace_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CXmlNamespace_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// The value is read once from the native library at class initialization.
/// </summary>
public static readonly uint Type = ModulePINVOKE.CXmlNamespace_Type_get();
}

}
