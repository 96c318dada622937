/*
 * Wraps a native element interface that reads and writes an element's value and its named
 * attributes. String getters hand back owned CString wrappers, GetAttributes returns a borrowed
 * list wrapper, and setters return a Result that owns its native status. Each call forwards the
 * stored handle to ModulePINVOKE and rethrows any pending native exception after the call returns.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class IXmlElement : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IXmlElement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IXmlElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IXmlElement() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ModulePINVOKE.delete_IXmlElement(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// The native interface object is created and owned here, and Dispose or the finalizer releases
  /// it.
  /// </summary>
  public IXmlElement(CXmlElement element) : this(ModulePINVOKE.new_IXmlElement(CXmlElement.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CXmlElement GetElement() {
    IntPtr cPtr = ModulePINVOKE.IXmlElement_GetElement(swigCPtr);
    CXmlElement ret = (cPtr == IntPtr.Zero) ? null : new CXmlElement(cPtr, true);
    CXmlElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetAttribute(string name) {
    // The name crosses as a managed string. A zero pointer from the native side becomes null
    // rather than an empty CString.
    IntPtr cPtr = ModulePINVOKE.IXmlElement_GetAttribute(swigCPtr, name);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAttribute(string name, string value) {
    // The returned status pointer is wrapped as owned by the Result, so disposing the Result frees
    // it.
    Result ret = new Result(ModulePINVOKE.IXmlElement_SetAttribute(swigCPtr, name, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t GetAttributes() {
    IntPtr cPtr = ModulePINVOKE.IXmlElement_GetAttributes(swigCPtr);
    // The attribute list is wrapped without ownership, so disposing it leaves the native list in
    // place.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CXmlAttribute_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetValue() {
    IntPtr cPtr = ModulePINVOKE.IXmlElement_GetValue(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetValue(CString value) {
    // A null value passes a zero handle, since getCPtr maps null to IntPtr.Zero.
    Result ret = new Result(ModulePINVOKE.IXmlElement_SetValue(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
