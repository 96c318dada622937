/*
 * Wraps a native rectangle with long top, bottom, left and right edges in a disposable object that
 * stores its native pointer and whether it owns it. Members forward to ModulePINVOKE functions and
 * throw the exception retrieved from SWIGPendingException whenever one is pending after the call.
 * Only an owning wrapper deletes its native rectangle, and disposal then clears the pointer so it
 * is never freed twice.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Rectangle64 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Pass true only when this wrapper should delete the pointer; an unowned wrapper just forgets it
  /// on disposal.
  /// </summary>
  public Rectangle64(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Rectangle64 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer fallback for owning wrappers that were never disposed; it shares the same locked
  /// cleanup path as Dispose.
  /// </summary>
  ~Rectangle64() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag first means even a concurrent or repeated disposal cannot reach the
          // delete twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_Rectangle64(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public long top {
    set {
      ModulePINVOKE.Rectangle64_top_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.Rectangle64_top_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long bottom {
    set {
      ModulePINVOKE.Rectangle64_bottom_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.Rectangle64_bottom_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long left {
    set {
      ModulePINVOKE.Rectangle64_left_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.Rectangle64_left_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long right {
    set {
      ModulePINVOKE.Rectangle64_right_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.Rectangle64_right_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The native default constructor runs before this body; if the pending check throws, the wrapper
  /// already owns the pointer and the finalizer reclaims it.
  /// </summary>
  public Rectangle64() : this(ModulePINVOKE.new_Rectangle64__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Rectangle64(long top, long bottom, long left, long right) : this(ModulePINVOKE.new_Rectangle64__SWIG_1(top, bottom, left, right), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Rectangle64 __Set__(Rectangle64 rhs) {
    // Each call yields a new owning Rectangle64, and every returned wrapper must be disposed by
    // the caller.
    Rectangle64 ret = new Rectangle64(ModulePINVOKE.Rectangle64___Set__(swigCPtr, Rectangle64.getCPtr(rhs)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
