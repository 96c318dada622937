/*
 * Wraps a native document interface built from a CXmlDocument and exposes that document again
 * through GetDocument. Construction from a document creates and owns the native object, which
 * Dispose or the finalizer releases once.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class IXmlDocument : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IXmlDocument(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IXmlDocument obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IXmlDocument() {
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
        ModulePINVOKE.delete_IXmlDocument(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public IXmlDocument(CXmlDocument document) : this(ModulePINVOKE.new_IXmlDocument(CXmlDocument.getCPtr(document)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CXmlDocument GetDocument() {
    IntPtr cPtr = ModulePINVOKE.IXmlDocument_GetDocument(swigCPtr);
    // The returned document is wrapped as owned, so disposing it frees its native object.
    // AutoUpcast receives ret by reference and can swap in another wrapper before it is returned.
    CXmlDocument ret = (cPtr == IntPtr.Zero) ? null : new CXmlDocument(cPtr, true);
    CXmlDocument.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
