/*
 * Wraps one native object in a disposable handle. The parameterless constructor creates and owns
 * it, while the pointer constructor adopts one with the given ownership. getCPtr passes the
 * pointer on to ModulePINVOKE calls, and Dispose or the finalizer deletes it at most once when
 * owned. A native exception pending after creation is rethrown from the constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class MpegHevcShortTermRefPicSet : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public MpegHevcShortTermRefPicSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(MpegHevcShortTermRefPicSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MpegHevcShortTermRefPicSet() {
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
          ModulePINVOKE.delete_MpegHevcShortTermRefPicSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public MpegHevcShortTermRefPicSet() : this(ModulePINVOKE.new_MpegHevcShortTermRefPicSet(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
