/*
 * Exposes one media-sample property name, ErrorCode, fetched from the native side as a borrowed
 * PropertyName. A zero pointer gives null and a pending native exception is rethrown. Instances
 * only allocate and own a native object, which Dispose or the finalizer deletes once.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class MediaSampleProperty : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public MediaSampleProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(MediaSampleProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MediaSampleProperty() {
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
        ModulePINVOKE.delete_MediaSampleProperty(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public static PropertyName ErrorCode { 
    get {
      IntPtr cPtr = ModulePINVOKE.MediaSampleProperty_ErrorCode_get();
      // The wrapper does not own the pointer, so disposing the returned name leaves the native
      // name intact for later reads.
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public MediaSampleProperty() : this(ModulePINVOKE.new_MediaSampleProperty(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
