/*
 * Wraps a native fan-in analyzer on top of its CVideoFanInFilter wrapper. It keeps its own pointer
 * alongside the base's upcast pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CVideoFanInAnalyzer : CVideoFanInFilter {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the native upcast, while this class keeps the
  /// original.
  /// </summary>
  public CVideoFanInAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoFanInAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoFanInAnalyzer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoFanInAnalyzer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The analyzer's own pointer is released first, then the base cleanup runs under the same
      // lock.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CVideoFanInAnalyzer dibObject) {
  }

  public static CVideoFanInAnalyzer Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire is called on the source before its interface pointer is wrapped as a new owning
    // analyzer.
    dibObject.Acquire();
    CVideoFanInAnalyzer ret = new CVideoFanInAnalyzer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get {
      // Each read builds a new object from this instance.
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }
}

}
