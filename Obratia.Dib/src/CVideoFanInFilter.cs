/*
 * Wraps a native video fan-in filter on top of CVideoFanInFilterInherit. It uses the same
 * per-level handle, ordered disposal and Upcast pattern as its subclasses. It also adds a
 * constructor that creates a new native filter from a type code.
 */
using System;
using System.Runtime.InteropServices;
namespace Obratia.Dib {

public class CVideoFanInFilter : CVideoFanInFilterInherit {
  internal new HandleRef swigCPtr;

  public CVideoFanInFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoFanInFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoFanInFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // delete runs only while this wrapper owns the object. Clearing the shared flag first also
        // stops CVideoFanInFilterInherit's Dispose from throwing.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoFanInFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref CVideoFanInFilter dibObject) {
  }

  public static CVideoFanInFilter Upcast(CObject dibObject) {
    if(dibObject == null) 
      return null;
    dibObject.Acquire();
    CVideoFanInFilter up = new CVideoFanInFilter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref up);
    return up;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The new native object is owned by the wrapper. The pending-exception check runs only after the
  /// chained constructor has already wrapped it.
  /// </summary>
  public CVideoFanInFilter(uint type) : this(ModulePINVOKE.new_CVideoFanInFilter(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
