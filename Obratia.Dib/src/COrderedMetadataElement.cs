/*
 * Wraps a native metadata element on top of CMetadataElement and forwards its display-order flag
 * to native code. IsDisplayOrder reads the flag, and SetDisplayOrder writes it and returns the
 * native Result. Each call rethrows any pending native exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class COrderedMetadataElement : CMetadataElement {
  private HandleRef swigCPtr;
  /// <summary>
  /// The base gets the pointer converted by COrderedMetadataElement_SWIGUpcast, while swigCPtr
  /// keeps the unconverted one used by the two display-order calls.
  /// </summary>
  public COrderedMetadataElement(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.COrderedMetadataElement_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(COrderedMetadataElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is dropped before delete_COrderedMetadataElement and the pointer is zeroed under the
  /// lock, so a second Dispose deletes nothing; base.Dispose always runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_COrderedMetadataElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref COrderedMetadataElement dibObject)
  {
    if (dibObject == null) return;
  }
  
  /// <summary>
  /// dibObject is acquired before its interface pointer is wrapped as owned, so disposing the
  /// result deletes through this class; null gives null.
  /// </summary>
  public new static COrderedMetadataElement Upcast(CObject dibObject)
  {
    if (dibObject == null) return null;
    dibObject.Acquire();
    COrderedMetadataElement result = new COrderedMetadataElement(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }
  
  public object DebugProperties
  {
    get
    {
       return Module.DebugProperties.Create(this);
    }
  }

  public override bool IsDisplayOrder() {
    bool ret = ModulePINVOKE.COrderedMetadataElement_IsDisplayOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native outcome is returned as an owned Result, so a failure is reported there rather than
  /// thrown, unless a native exception is pending.
  /// </summary>
  public override Result SetDisplayOrder(bool value) {
    Result ret = new Result(ModulePINVOKE.COrderedMetadataElement_SetDisplayOrder(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
