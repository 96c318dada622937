/*
 * Wraps native SEI metadata of the T.35 user-data kind and exposes its two one-byte country code
 * fields. No constructor here allocates a native object, so instances come from existing pointers
 * or from Upcast over another CObject. Disposal deletes through this class's pointer, then hands
 * off to the CSeiMetadata base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CT35UserData : CSeiMetadata {
  private HandleRef swigCPtr;

  public CT35UserData(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CT35UserData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CT35UserData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CT35UserData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CT35UserData dibObject) {
  }

  public static CT35UserData Upcast( CObject dibObject)
  {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CT35UserData objectTyped = new CT35UserData(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref objectTyped);
    return objectTyped;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Overrides the base check, so the native T.35 test is used even when the object is held as
  /// CSeiMetadata.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CT35UserData_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, so a derived wrapper can replace the native read; the same holds for the extension
  /// getter below.
  /// </summary>
  public virtual byte GetCountryCode() {
    byte ret = ModulePINVOKE.CT35UserData_GetCountryCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte GetCountryCodeExtension() {
    byte ret = ModulePINVOKE.CT35UserData_GetCountryCodeExtension(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type id, read once at class initialization for use with IsType.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CT35UserData_Type_get();
}

}
