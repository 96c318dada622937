/*
 * Wraps a native color value behind a HandleRef. Its constructors build the value empty, as a copy
 * of another Color, from one float or from three floats, and its methods compare, assign, add and
 * subtract through native calls. Each arithmetic result is a new native object owned by the
 * returned wrapper, while __Set__ returns a wrapper that owns nothing. Disposal goes through
 * Dispose or the finalizer and frees the native object only if this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class Color : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; it is cleared at the first delete, so
  /// the object is never deleted twice through this wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  public Color(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null Color maps to a zero handle, which is handed to native code as it is.
  /// </summary>
  public static HandleRef getCPtr(Color obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: Dispose(false) frees owned native memory when the caller never called Dispose.
  /// </summary>
  ~Color() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit Dispose stops the finalizer from running later;
    // with the handle already zeroed, it would do nothing anyway.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes the check and the clear a single step, so concurrent Dispose calls cannot
    // both delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Color(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Color() : this(ModulePINVOKE.new_Color__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Color(Color color) : this(ModulePINVOKE.new_Color__SWIG_1(Color.getCPtr(color)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Color(float v) : this(ModulePINVOKE.new_Color__SWIG_2(v), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Color(float v1, float v2, float v3) : this(ModulePINVOKE.new_Color__SWIG_3(v1, v2, v3), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool __Equals__(Color color) {
    bool ret = ModulePINVOKE.Color___Equals__(swigCPtr, Color.getCPtr(color));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped with ownership false, so disposing the returned Color frees nothing.
  /// </summary>
  public Color __Set__(Color color) {
    Color ret = new Color(ModulePINVOKE.Color___Set__(swigCPtr, Color.getCPtr(color)), false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership true: each call yields a new native object for the caller to dispose. For example,
  /// a.__Add__(b).__Add__(c) leaves the intermediate a+b undisposed until finalization.
  /// </summary>
  public Color __Add__(Color color) {
    Color ret = new Color(ModulePINVOKE.Color___Add____SWIG_0(swigCPtr, Color.getCPtr(color)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Color __Subtract__(Color color) {
    Color ret = new Color(ModulePINVOKE.Color___Subtract____SWIG_0(swigCPtr, Color.getCPtr(color)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The float overloads call their own native functions rather than converting v to a Color first.
  /// </summary>
  public Color __Add__(float v) {
    Color ret = new Color(ModulePINVOKE.Color___Add____SWIG_1(swigCPtr, v), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Color __Subtract__(float v) {
    Color ret = new Color(ModulePINVOKE.Color___Subtract____SWIG_1(swigCPtr, v), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
