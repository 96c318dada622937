/*
 * Wraps a native output-stream properties object and exposes two static property names read from
 * the native module. It has no base class, unlike the result classes, so it declares its own
 * ownership flag and implements the dispose pattern itself. The finalizer calls Dispose(false),
 * while Dispose() calls Dispose(true) and suppresses finalisation.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SdiOutputStreamProperties : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public SdiOutputStreamProperties(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SdiOutputStreamProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SdiOutputStreamProperties() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalisation after an explicit dispose avoids a second, redundant pass through
    // Dispose(false).
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_SdiOutputStreamProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static PropertyName SdiOutputBypassVANC {
    get {
      IntPtr cPtr = ModulePINVOKE.SdiOutputStreamProperties_SdiOutputBypassVANC_get();
      // A zero pointer yields null. Otherwise the PropertyName wrapper is created with false as
      // its ownership flag, and the pending-exception check runs before it is returned.
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AjaApplicationSignature {
    get {
      IntPtr cPtr = ModulePINVOKE.SdiOutputStreamProperties_AjaApplicationSignature_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SdiOutputStreamProperties() : this(ModulePINVOKE.new_SdiOutputStreamProperties(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
