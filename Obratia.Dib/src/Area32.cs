/*
 * Wraps a native width and height pair held as ints, matching Area16 and Area64 except for the
 * value type. Getters, setters, both constructors and GetArea call ModulePINVOKE and then throw
 * the exception the native side left pending, if any. A wrapper built from an IntPtr with
 * cMemoryOwn false never deletes that pointer; the constructors shown here always take ownership.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Area32 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Area32(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
    // cannot release the object mid-call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Area32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Area32() {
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
          ModulePINVOKE.delete_Area32(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int width {
    set {
      ModulePINVOKE.Area32_width_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.Area32_width_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int height {
    set {
      ModulePINVOKE.Area32_height_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.Area32_height_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Area32() : this(ModulePINVOKE.new_Area32__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Area32(int width, int height) : this(ModulePINVOKE.new_Area32__SWIG_1(width, height), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value comes back from the native call unchanged and is typed int, the same width as the
  /// stored dimensions.
  /// </summary>
  public int GetArea() {
    int ret = ModulePINVOKE.Area32_GetArea(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
