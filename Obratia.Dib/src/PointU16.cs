/*
 * Wraps a native point holding two unsigned 16-bit coordinates behind a managed handle. A wrapper
 * can adopt an existing native pointer with an ownership flag chosen by the caller. It can also
 * allocate a new native point, which it then owns. Every coordinate read or write goes straight to
 * native memory through ModulePINVOKE, and any exception the native side left pending is rethrown.
 * Dispose or the finalizer releases the native point once, and only when the wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class PointU16 : IDisposable {
  /// <summary>
  /// Replaced by a zero handle on Dispose, so a second Dispose finds nothing to release.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PointU16(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PointU16 obj) {
    // A null wrapper yields a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PointU16() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_PointU16(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort x {
    set {
      ModulePINVOKE.PointU16_x_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = ModulePINVOKE.PointU16_x_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ushort y {
    set {
      ModulePINVOKE.PointU16_y_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = ModulePINVOKE.PointU16_y_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PointU16() : this(ModulePINVOKE.new_PointU16__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public PointU16(ushort x, ushort y) : this(ModulePINVOKE.new_PointU16__SWIG_1(x, y), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
