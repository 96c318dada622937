/*
 * Wraps a native rectangle with 16-bit top, bottom, left and right edges in a disposable object
 * holding its pointer and an ownership flag. Each property get or set and each constructor calls
 * its ModulePINVOKE function, then rethrows any exception left pending in SWIGPendingException.
 * Dispose, or the finalizer if Dispose was skipped, deletes the native rectangle only when this
 * wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Rectangle16 : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected ownership flag; only an owning wrapper calls delete_Rectangle16 on disposal.
  /// </summary>
  protected bool swigCMemOwn;

  public Rectangle16(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null becomes a zero handle so methods such as __Set__ can forward a missing rectangle to
  /// native code.
  /// </summary>
  public static HandleRef getCPtr(Rectangle16 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Rectangle16() {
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
          swigCMemOwn = false;
          ModulePINVOKE.delete_Rectangle16(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Reads and writes go straight to the native field with no managed copy.
  /// </summary>
  public short top {
    set {
      ModulePINVOKE.Rectangle16_top_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = ModulePINVOKE.Rectangle16_top_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public short bottom {
    set {
      ModulePINVOKE.Rectangle16_bottom_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = ModulePINVOKE.Rectangle16_bottom_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public short left {
    set {
      ModulePINVOKE.Rectangle16_left_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = ModulePINVOKE.Rectangle16_left_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public short right {
    set {
      ModulePINVOKE.Rectangle16_right_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = ModulePINVOKE.Rectangle16_right_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Rectangle16() : this(ModulePINVOKE.new_Rectangle16__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Edges are passed in the order top, bottom, left, right, not left, top, right, bottom; new
  /// Rectangle16(0, 10, 5, 20) sends top 0, bottom 10, left 5, right 20.
  /// </summary>
  public Rectangle16(short top, short bottom, short left, short right) : this(ModulePINVOKE.new_Rectangle16__SWIG_1(top, bottom, left, right), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Rectangle16 __Set__(Rectangle16 rhs) {
    // The result owns the returned native pointer in its own wrapper and must be disposed
    // separately from this one.
    Rectangle16 ret = new Rectangle16(ModulePINVOKE.Rectangle16___Set__(swigCPtr, Rectangle16.getCPtr(rhs)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
