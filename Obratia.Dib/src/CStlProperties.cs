/*
 * Wraps a native STL properties object. The constructor stores the native pointer and passes its
 * upcast form to the CMediaPropertiesExtension base. Every member forwards to a ModulePINVOKE
 * entry and then rethrows any exception the native side left pending. Dispose frees the native
 * object before handing off to the base.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CStlProperties : CMediaPropertiesExtension {
  private HandleRef swigCPtr;

  /// <summary>
  /// Two pointers are kept: the base receives the result of CStlProperties_SWIGUpcast, while
  /// swigCPtr holds cPtr itself for this class's own native calls.
  /// </summary>
  public CStlProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CStlProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CStlProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes natively only when this wrapper owns the memory. Clearing swigCMemOwn first and then
  /// zeroing the handle make a repeated call skip the delete. base.Dispose runs inside the same
  /// lock either way.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStlProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CStlProperties(CStlGeneralSubtitleInformation gsi) : this(ModulePINVOKE.new_CStlProperties(CStlGeneralSubtitleInformation.getCPtr(gsi)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CStlGeneralSubtitleInformation GetGeneralSubtitleInformation() {
    IntPtr cPtr = ModulePINVOKE.CStlProperties_GetGeneralSubtitleInformation(swigCPtr);
    // A zero native pointer becomes null; otherwise the new wrapper owns the returned pointer.
    CStlGeneralSubtitleInformation ret = (cPtr == IntPtr.Zero) ? null : new CStlGeneralSubtitleInformation(cPtr, true);
    CStlGeneralSubtitleInformation.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CStlProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new static readonly uint Type = ModulePINVOKE.CStlProperties_Type_get();
  public new static void AutoUpcast(ref CStlProperties dibObject) {
  }
  /// <summary>
  /// Acquires dibObject, then wraps the pointer from its GetInterfaceCPtr in a new CStlProperties
  /// that owns it; a null argument gives null.
  /// </summary>
  public new static CStlProperties Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();

    HandleRef cPtr = dibObject.GetInterfaceCPtr();
    var result = new CStlProperties(cPtr.Handle, true);

    AutoUpcast(ref result);

    return result;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }

}

}
