/*
 * Wraps one native object in a disposable handle. The parameterless constructor creates and owns
 * it, while the pointer constructor adopts one with the given ownership. getCPtr hands the pointer
 * to ModulePINVOKE calls, and Dispose or the finalizer deletes it at most once when owned. A
 * pending native exception from creation is rethrown in the constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class MpegHevcProfileTierLevel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public MpegHevcProfileTierLevel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(MpegHevcProfileTierLevel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MpegHevcProfileTierLevel() {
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
          ModulePINVOKE.delete_MpegHevcProfileTierLevel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public MpegHevcProfileTierLevel() : this(ModulePINVOKE.new_MpegHevcProfileTierLevel(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
