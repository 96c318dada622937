/*
 * Wraps a native object with two fields, vp and u8, each read and written by a native getter and
 * setter that take this wrapper's handle. The wrapper keeps the native pointer and, when it owns
 * it, deletes it once, on Dispose or finalization.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class __vp128 : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public __vp128(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(__vp128 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~__vp128() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete___vp128(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The raw pointer passes through unchanged in both directions, with no wrapper and no null
  /// conversion.
  /// </summary>
  public IntPtr vp { 
    set {
      ModulePINVOKE.__vp128_vp_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr ret = ModulePINVOKE.__vp128_vp_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char u8 { 
    set {
      // A null value reaches native code as a zero pointer through getCPtr.
      ModulePINVOKE.__vp128_u8_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // A zero pointer reads back as null; any other pointer comes back as a new wrapper built
      // with false as its second argument.
      IntPtr cPtr = ModulePINVOKE.__vp128_u8_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a native object and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public __vp128() : this(ModulePINVOKE.new___vp128(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
