/*
 * Managed wrapper for a native video fan-out filter, the most derived class in its wrapper chain.
 * Its constructor passes an upcast pointer to CVideoFanOutFilterInherit and keeps the original
 * pointer for its own Begin, End and Flush calls. Disposal deletes the native filter once and then
 * runs each base class's Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CVideoFanOutFilter : CVideoFanOutFilterInherit {
  private HandleRef swigCPtr;

  public CVideoFanOutFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoFanOutFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoFanOutFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before delete_CVideoFanOutFilter because the base Dispose methods
          // test the same inherited flag. CVideoFanOutFilterInherit's version throws if the flag
          // is still set.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoFanOutFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CVideoFanOutFilter dibObject) {
  }

  public static CVideoFanOutFilter Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // The source is acquired because the new wrapper is created as owner and deletes the native
    // object on Dispose.
    dibObject.Acquire();
    CVideoFanOutFilter ret = new CVideoFanOutFilter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

    public object DebugProperties {
      get {
        return Obratia.Dib.Module.DebugProperties.Create(this);
      }
    }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CVideoFanOutFilter_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CVideoFanOutFilter_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Flush() {
    ModulePINVOKE.CVideoFanOutFilter_Flush(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
