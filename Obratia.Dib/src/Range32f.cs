/*
 * Wraps a native pair of single-precision float bounds named lower and upper. A wrapper either
 * adopts an existing native pointer with caller-chosen ownership or allocates an owned native
 * range through one of two constructors. Each property read or write is forwarded to native memory
 * through ModulePINVOKE, and an exception the native side left pending is rethrown immediately.
 * Dispose or the finalizer deletes the native range once, only for owning wrappers.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Range32f : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Range32f(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Range32f obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Range32f() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking plus the zero-handle check makes repeated Dispose calls harmless.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Range32f(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// No check is made here for NaN, infinities or lower above upper; the float passes to native
  /// code as given.
  /// </summary>
  public float lower {
    set {
      ModulePINVOKE.Range32f_lower_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.Range32f_lower_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float upper {
    set {
      ModulePINVOKE.Range32f_upper_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.Range32f_upper_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Range32f() : this(ModulePINVOKE.new_Range32f__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Range32f(float lower, float upper) : this(ModulePINVOKE.new_Range32f__SWIG_1(lower, upper), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
