/*
 * Wraps one native outlier record: a component, a value and a Point32 location, fixed at
 * construction and read back through getters. It keeps the native pointer in swigCPtr together
 * with an ownership flag, and forwards each call through ModulePINVOKE. After each call it
 * rethrows any pending native exception, and on dispose it deletes an owned object once. Reference
 * counting is exposed through Acquire, Release and GetReferences; Upcast calls Acquire before
 * giving a new owning wrapper the same native object.
 */
namespace Obratia.Dib {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CColorLevelsAnalysisOutlier : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose will call delete_. The enumerator's GetCurrent overloads
  /// create these wrappers with true.
  /// </summary>
  public CColorLevelsAnalysisOutlier(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CColorLevelsAnalysisOutlier obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CColorLevelsAnalysisOutlier() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked so that Dispose and the finalizer together delete at most once. The handle is zeroed
  /// whether or not it was owned, so later calls pass a zero pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CColorLevelsAnalysisOutlier(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CColorLevelsAnalysisOutlier_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CColorLevelsAnalysisOutlier dibObject) {
  }

  /// <summary>
  /// Null in gives null out without touching native. Otherwise the result shares dibObject's native
  /// object, which is acquired first because both wrappers can reach delete on it.
  /// </summary>
  public static CColorLevelsAnalysisOutlier Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();
    CColorLevelsAnalysisOutlier up = new CColorLevelsAnalysisOutlier(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref up);
    return up;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Builds and owns a new native outlier; a null location reaches native as a zero handle through
  /// Point32.getCPtr.
  /// </summary>
  public CColorLevelsAnalysisOutlier(int component, int value, Point32 location) : this(ModulePINVOKE.new_CColorLevelsAnalysisOutlier(component, value, Point32.getCPtr(location)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetValue() {
    int ret = ModulePINVOKE.CColorLevelsAnalysisOutlier_GetValue(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetComponent() {
    int ret = ModulePINVOKE.CColorLevelsAnalysisOutlier_GetComponent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Point32 GetLocation() {
    // Every call makes a new Point32 wrapper that owns the pointer native returned, so each
    // returned location is disposed on its own.
    Point32 ret = new Point32(ModulePINVOKE.CColorLevelsAnalysisOutlier_GetLocation(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CColorLevelsAnalysisOutlier_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CColorLevelsAnalysisOutlier_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CColorLevelsAnalysisOutlier_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CColorLevelsAnalysisOutlier_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    // AutoUpcast is called even when ret is null, before the pending check.
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CColorLevelsAnalysisOutlier_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CColorLevelsAnalysisOutlier_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    // Reports the native count that Acquire and Release adjust, which helps check that the Acquire
    // inside Upcast is balanced.
    int ret = ModulePINVOKE.CColorLevelsAnalysisOutlier_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
