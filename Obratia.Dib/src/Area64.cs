/*
 * Wraps a native width and height pair held as longs, with every accessor, constructor and GetArea
 * forwarding to ModulePINVOKE and rethrowing a pending native exception afterwards. Native
 * lifetime follows swigCMemOwn. Owned objects go to ModulePINVOKE.delete_Area64 on Dispose or
 * finalization, while borrowed ones are only detached by zeroing the handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Area64 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Area64(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Area64 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Area64() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Skips the finalizer because the native object has already been released or detached; without
    // this the finalizer would run Dispose again, harmlessly but needlessly.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps two threads disposing at once from both seeing a non-zero handle and deleting
    // twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Area64(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public long width {
    set {
      ModulePINVOKE.Area64_width_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.Area64_width_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long height {
    set {
      ModulePINVOKE.Area64_height_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.Area64_height_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Area64() : this(ModulePINVOKE.new_Area64__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each long is handed to the native constructor without any range check here.
  /// </summary>
  public Area64(long width, long height) : this(ModulePINVOKE.new_Area64__SWIG_1(width, height), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetArea() {
    long ret = ModulePINVOKE.Area64_GetArea(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
