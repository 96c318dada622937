/*
 * Concrete wrapper for a native subtitle filter. It can create its native object from a type code,
 * or rewrap another CObject through Upcast. Dispose deletes the native object when this wrapper
 * owns it. The remaining methods forward IsType, the subtitle overloads of Evaluate and
 * EvaluateConflicts, and the format and configuration lists to native code, rethrowing any pending
 * native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleFilter : CSubtitleFilterInherit {
  private HandleRef swigCPtr;

  public CSubtitleFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Ownership is cleared before the native delete, and the handle is zeroed afterwards, so
          // a repeated Dispose skips the delete.
          ModulePINVOKE.delete_CSubtitleFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSubtitleFilter dibObject) {
  }

  public static CSubtitleFilter Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquire comes before wrapping the interface pointer with ownership set, since that wrapper
    // deletes the native object on Dispose.
    dibObject.Acquire();
    CSubtitleFilter derived = new  CSubtitleFilter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Read from native code once, when the class is initialized, not on each access.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CSubtitleFilter_Type_get();
  /// <summary>
  /// Creates the native object from the type code; the wrapper owns it (true), so Dispose deletes
  /// it.
  /// </summary>
  public CSubtitleFilter(uint type) : this(ModulePINVOKE.new_CSubtitleFilter(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleFilter_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint Evaluate(CSubtitleProperties inputProperties) {
    uint ret = ModulePINVOKE.CSubtitleFilter_Evaluate(swigCPtr, CSubtitleProperties.getCPtr(inputProperties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CUInt32Array EvaluateConflicts(CSubtitleProperties inputProperties) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleFilter_EvaluateConflicts(swigCPtr, CSubtitleProperties.getCPtr(inputProperties));
    // The conflict array and the format lists come back as owning wrappers, or null when the
    // native call returns zero.
    CUInt32Array ret = (cPtr == IntPtr.Zero) ? null : new CUInt32Array(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CFourList GetInputFormats() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleFilter_GetInputFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CFourList GetOutputFormats() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleFilter_GetOutputFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConfiguration_t GetInputConfigurations() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleFilter_GetInputConfigurations(swigCPtr);
    // Unlike the other results, this wrapper is built with ownership false, so disposing it leaves
    // the native array in place.
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConfiguration_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConfiguration_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
