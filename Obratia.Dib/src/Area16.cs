/*
 * Wraps a native width and height pair held as shorts, with property accessors, two constructors
 * and GetArea each calling into ModulePINVOKE. After each call it rethrows any exception the
 * native side left pending. Both constructors create an owned native object, so Dispose or the
 * finalizer passes it to ModulePINVOKE.delete_Area16 at most once and then zeroes the handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Area16 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Area16(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Area16 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Area16() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Area16(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public short width {
    set {
      ModulePINVOKE.Area16_width_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = ModulePINVOKE.Area16_width_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public short height {
    set {
      ModulePINVOKE.Area16_height_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = ModulePINVOKE.Area16_height_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Area16() : this(ModulePINVOKE.new_Area16__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Arguments must already fit in a short: (short)40000 becomes -25536 before it reaches the
  /// native constructor.
  /// </summary>
  public Area16(short width, short height) : this(ModulePINVOKE.new_Area16__SWIG_1(width, height), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is computed natively and returned as a short, so callers get no wider type even for
  /// large dimensions.
  /// </summary>
  public short GetArea() {
    short ret = ModulePINVOKE.Area16_GetArea(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
