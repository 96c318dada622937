/*
 * Wraps a native pair of signed 64-bit bounds named lower and upper. A wrapper adopts a native
 * pointer with caller-chosen ownership or allocates an owned native range through one of two
 * constructors. Each bound lives only in native memory: every get or set is a native call,
 * followed by a check that rethrows any pending native exception. Dispose or the finalizer deletes
 * the native range once, and only if the wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Range64 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Range64(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Range64 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Range64() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking plus zeroing the handle after release makes repeated Dispose calls harmless.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Range64(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// No ordering between lower and upper is enforced here; any long is written to native memory as
  /// given.
  /// </summary>
  public long lower {
    set {
      ModulePINVOKE.Range64_lower_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.Range64_lower_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long upper {
    set {
      ModulePINVOKE.Range64_upper_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.Range64_upper_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Range64() : this(ModulePINVOKE.new_Range64__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Range64(long lower, long upper) : this(ModulePINVOKE.new_Range64__SWIG_1(lower, upper), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
