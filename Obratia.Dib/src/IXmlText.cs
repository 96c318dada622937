/*
 * Wraps a native text-node interface created from a CXmlText and returns that text again through
 * GetText. The native object built by the CXmlText constructor is owned and deleted once by
 * Dispose or the finalizer.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class IXmlText : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IXmlText(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IXmlText obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IXmlText() {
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
        ModulePINVOKE.delete_IXmlText(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public IXmlText(CXmlText text) : this(ModulePINVOKE.new_IXmlText(CXmlText.getCPtr(text)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CXmlText GetText() {
    IntPtr cPtr = ModulePINVOKE.IXmlText_GetText(swigCPtr);
    // Each call returns a new owned wrapper, and a zero pointer yields null. AutoUpcast takes ret
    // by reference before any pending native exception is thrown.
    CXmlText ret = (cPtr == IntPtr.Zero) ? null : new CXmlText(cPtr, true);
    CXmlText.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
