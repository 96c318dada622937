/*
 * Wraps a native GPU performance counter as a CPerformanceCounter. It keeps its own handle beside
 * the upcast handle it gives to the base. GetNextSample fetches a sample as an owned CVariant and
 * rethrows any native error as a managed exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CGpuPerformanceCounter : CPerformanceCounter {
  private HandleRef swigCPtr;

  public CGpuPerformanceCounter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CGpuPerformanceCounter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGpuPerformanceCounter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
            throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// A zero pointer yields null. Otherwise the wrapper owns the sample, and AutoUpcast may swap in
  /// a more derived wrapper before the error check.
  /// </summary>
  public override CVariant GetNextSample() {
    IntPtr cPtr = ModulePINVOKE.CGpuPerformanceCounter_GetNextSample(swigCPtr);
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
