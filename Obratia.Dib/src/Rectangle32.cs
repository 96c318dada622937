/*
 * Wraps a native rectangle with int top, bottom, left and right edges behind a disposable handle.
 * Every property access crosses into native code through ModulePINVOKE and then checks
 * SWIGPendingException, rethrowing a pending native error before returning. Instances built by the
 * constructors or returned from __Set__ own their native memory and release it once, through
 * Dispose or finalization.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Rectangle32 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Rectangle32(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the pointer to this wrapper so the wrapper is not collected while a native
    // call holding the pointer runs.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Rectangle32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Rectangle32() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero check let Dispose be called repeatedly or from several threads while
    // deleting at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Rectangle32(swigCPtr);
        }
        // After this, getters and setters pass a zero handle to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int top {
    set {
      ModulePINVOKE.Rectangle32_top_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.Rectangle32_top_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int bottom {
    set {
      ModulePINVOKE.Rectangle32_bottom_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.Rectangle32_bottom_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int left {
    set {
      ModulePINVOKE.Rectangle32_left_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.Rectangle32_left_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int right {
    set {
      ModulePINVOKE.Rectangle32_right_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.Rectangle32_right_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Rectangle32() : this(ModulePINVOKE.new_Rectangle32__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Arguments go positionally as top, bottom, left, right; passing them in a left-first order
  /// would silently misplace the edges.
  /// </summary>
  public Rectangle32(int top, int bottom, int left, int right) : this(ModulePINVOKE.new_Rectangle32__SWIG_1(top, bottom, left, right), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Rectangle32 __Set__(Rectangle32 rhs) {
    // Passing null for rhs sends a zero handle through getCPtr; the returned pointer gets its own
    // owning wrapper.
    Rectangle32 ret = new Rectangle32(ModulePINVOKE.Rectangle32___Set__(swigCPtr, Rectangle32.getCPtr(rhs)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
