/*
 * Wraps a native alert analysis element as a CAnalysisElement. It keeps its own pointer, while the
 * base gets the converted one. Beyond construction, disposal and rewrapping, GetProperties is its
 * only member.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAlertAnalysis : CAnalysisElement {
  private HandleRef swigCPtr;

  public CAlertAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAlertAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAlertAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag belongs to the base, so clearing it before the native delete keeps
  /// base.Dispose from deleting the object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAlertAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAlertAnalysis dibObject) {
  #region dib_auto_upcasts
  #endregion
  }

  /// <summary>
  /// The source is acquired first because the new wrapper is created as owner.
  /// </summary>
  public new static CAlertAnalysis Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAlertAnalysis ret = new CAlertAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Overrides the base hook, so calls through a CAnalysisElement reference reach this native
  /// property fill.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CAlertAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
