/*
 * Wraps a native access-unit data reference so managed code can use it. It keeps its own native
 * handle alongside the upcast handle passed to the base class. Type checks, length and
 * data-pointer queries go through ModulePINVOKE. Disposal deletes the native object only when this
 * wrapper owns it, then disposes the base. Upcast wraps any CObject's interface pointer as an
 * owning instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAccessUnitDataReference : CMemoryDataReference {
  /// <summary>
  /// Native pointer for this derived type; the base class holds the upcast pointer separately.
  /// </summary>
  private HandleRef swigCPtr;

  public CAccessUnitDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAccessUnitDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAccessUnitDataReference obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
    // NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Clearing ownership before the delete and zeroing the handle afterwards make a repeated
    // Dispose skip the native delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAccessUnitDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public static void AutoUpcast(ref CAccessUnitDataReference dibObject) {
  }

  public static new CAccessUnitDataReference Upcast(CObject dibObject) {
    if (dibObject == null)
        return null;
    // Acquire runs before the wrapper is created with ownership true, so its later Dispose deletes
    // a pointer this call took a reference on.
    dibObject.Acquire();
    var result = new CAccessUnitDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
}

  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Native errors are stored as pending and rethrown here after the call returns.
  /// </summary>
  public override bool IsType(uint type) { bool ret = ModulePINVOKE.CAccessUnitDataReference_IsType(swigCPtr, type); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; 
	}

  public override int GetLength() { int ret = ModulePINVOKE.CAccessUnitDataReference_GetLength(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; 
	}

  public override IntPtr GetData() { IntPtr ret = ModulePINVOKE.CAccessUnitDataReference_GetData(swigCPtr); return ret; 
	}

  public static new readonly uint Type = ModulePINVOKE.CAccessUnitDataReference_Type_get();
}

}
