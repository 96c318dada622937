/*
 * Wraps a native pair of signed 32-bit bounds named lower and upper. The pointer-adopting
 * constructor leaves ownership to the caller, and the other two constructors allocate a native
 * range that the wrapper owns. Every property access is a native get or set followed by a check
 * that rethrows any exception left pending by that call. Disposal, explicit or by finalizer,
 * deletes the native range at most once and only when the wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Range32 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Range32(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Range32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Range32() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking plus zeroing the handle afterwards means a second Dispose, or the finalizer after a
    // racing Dispose, sees a zero handle and stops.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Range32(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The managed side does not check that lower is at most upper; whatever int is set goes to
  /// native memory as given.
  /// </summary>
  public int lower {
    set {
      ModulePINVOKE.Range32_lower_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.Range32_lower_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int upper {
    set {
      ModulePINVOKE.Range32_upper_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.Range32_upper_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Range32() : this(ModulePINVOKE.new_Range32__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Range32(int lower, int upper) : this(ModulePINVOKE.new_Range32__SWIG_1(lower, upper), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
