/*
 * Wraps a native fan-in analyzer as a subclass of CAudioFanInFilter. The constructor passes an
 * upcast pointer to the base constructor and keeps the original pointer for this class's own
 * native delete. Dispose deletes through that pointer when the object is owned, then calls the
 * base Dispose under the same lock.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioFanInAnalyzer : CAudioFanInFilter {
  private HandleRef swigCPtr;

  public CAudioFanInAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioFanInAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioFanInAnalyzer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // swigCMemOwn is cleared before base.Dispose runs, so a base that checks the same flag, as
    // CAudioFanInFilter does, will not delete the native object again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioFanInAnalyzer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Leaves the reference unchanged; Upcast still calls it after wrapping.
  /// </summary>
  public static void AutoUpcast(ref CAudioFanInAnalyzer dibObject) {
  }

  public static CAudioFanInAnalyzer Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // The reference is acquired first because the new wrapper is created as owner. No type check
    // is made: the CObject interface pointer is wrapped whatever the object's native type.
    dibObject.Acquire();
    CAudioFanInAnalyzer ret = new CAudioFanInAnalyzer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

}

}
