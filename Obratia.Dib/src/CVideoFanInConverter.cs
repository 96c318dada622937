/*
 * Wraps a native video fan-in converter as a CVideoFanInFilter subclass. It keeps its own native
 * handle next to the one the base class gets through CVideoFanInConverter_SWIGUpcast. Disposal
 * clears this level first and then hands on to the base.
 */
using System;
using System.Runtime.InteropServices;
namespace Obratia.Dib {

public class CVideoFanInConverter : CVideoFanInFilter {
  internal new HandleRef swigCPtr;

  public CVideoFanInConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoFanInConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoFanInConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is shared with the base levels, so clearing it before base.Dispose
        // keeps them from freeing the same object again.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoFanInConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref CVideoFanInConverter dibObject) {
  }

  public static CVideoFanInConverter Upcast(CObject dibObject) {
    if(dibObject == null) 
      return null;
    // Acquire runs before the owning wrapper is built, so the wrapper holds a reference of its own
    // rather than the caller's.
    dibObject.Acquire();
    CVideoFanInConverter up = new CVideoFanInConverter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref up);
    return up;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }
}

}
