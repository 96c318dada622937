/*
 * Wraps a native variance-properties object in a managed class and forwards each call through
 * ModulePINVOKE using the stored handle. After each native call, any pending native exception is
 * rethrown as a managed one. Dispose deletes the native object only when this wrapper owns it.
 * Upcast wraps another object's interface pointer as an owning wrapper.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CVarianceProperties : CContainerPropertiesExtension {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, while this class keeps the raw pointer for its own
  /// native calls.
  /// </summary>
  public CVarianceProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVarianceProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVarianceProperties obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a repeated Dispose cannot delete
          // twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVarianceProperties(swigCPtr);
        }
        // The handle is zeroed even when not owned, so later Dispose calls skip this block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  //-- Upcast --//
  public static void AutoUpcast(ref CVarianceProperties dibObject) {
  }

  public static new CVarianceProperties Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    else {
      // Acquire is called before the new wrapper is created with ownership set to true, so that
      // wrapper's Dispose will delete it.
      dibObject.Acquire();
      CVarianceProperties retObject = new CVarianceProperties(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref retObject);
      return retObject;
    }
  }

  //-- Debug Access --//
  public Object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }


  public CVarianceProperties() : this(ModulePINVOKE.new_CVarianceProperties(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVarianceList GetElements() {
    IntPtr cPtr = ModulePINVOKE.CVarianceProperties_GetElements(swigCPtr);
    // The list wrapper does not own its pointer, so disposing it never deletes the native list. A
    // zero pointer yields null.
    CVarianceList ret = (cPtr == IntPtr.Zero) ? null : new CVarianceList(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Merge(CVarianceList elements) {
    ModulePINVOKE.CVarianceProperties_Merge(swigCPtr, CVarianceList.getCPtr(elements));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CVarianceProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from native code once, when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CVarianceProperties_Type_get();
}

}
