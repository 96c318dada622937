/*
 * Wraps one native object in a disposable handle. The parameterless constructor creates and owns
 * it, while the pointer constructor adopts one with the given ownership. getCPtr passes the
 * pointer to ModulePINVOKE calls, and Dispose or the finalizer deletes it at most once when owned.
 * An exception left pending during native creation is rethrown by the constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class MpegHevcHrdParameters : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public MpegHevcHrdParameters(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(MpegHevcHrdParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MpegHevcHrdParameters() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_MpegHevcHrdParameters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public MpegHevcHrdParameters() : this(ModulePINVOKE.new_MpegHevcHrdParameters(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
