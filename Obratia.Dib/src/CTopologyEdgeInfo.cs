/*
 * Wraps a native topology edge record that carries media properties, source and target track
 * numbers and a label. It derives from CProperties, so the base wrapper works on the same native
 * object. Each method forwards swigCPtr to a ModulePINVOKE entry point and then rethrows any
 * exception the native call left pending. Native objects that come back are returned as new owning
 * wrappers, or as null when the pointer is zero.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTopologyEdgeInfo : CProperties {
  /// <summary>
  /// Hides the base field: this keeps the pointer exactly as passed in, while the base constructor
  /// receives the pointer converted by CTopologyEdgeInfo_SWIGUpcast.
  /// </summary>
  internal new HandleRef swigCPtr;

  public CTopologyEdgeInfo(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTopologyEdgeInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CTopologyEdgeInfo obj) {
    // A null wrapper maps to a zero handle, so passing null reaches native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the native delete, so a second Dispose cannot
          // delete again. The handle is zeroed either way, and base.Dispose runs on every call.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTopologyEdgeInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTopologyEdgeInfo dibObject) {
  }

  public static CTopologyEdgeInfo Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // The source is acquired before an owning wrapper is made over its interface pointer. The new
    // wrapper and dibObject are then both marked as owners of the same native object.
    dibObject.Acquire();
    // grab the interface C pointer to bypass SWIG casting
    CTopologyEdgeInfo rtn = new CTopologyEdgeInfo(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast (ref rtn);
    return rtn;
  }

  /// <summary>
  /// Read once from native code when the class is initialised and shared by all instances.
  /// </summary>
  public static new readonly uint Type = ModulePINVOKE.CTopologyEdgeInfo_Type_get();

  public new object DebugProperties { get {
    return Module.DebugProperties.Create (this);
  }}

  public static CTopologyEdgeInfo Create(CMediaProperties propeties, int souceTrack, int targetTrack) {
    // A zero pointer from native code becomes null. The three Create overloads differ only in how
    // many track numbers they pass on.
    IntPtr cPtr = ModulePINVOKE.CTopologyEdgeInfo_Create__SWIG_0(CMediaProperties.getCPtr(propeties), souceTrack, targetTrack);
    CTopologyEdgeInfo ret = (cPtr == IntPtr.Zero) ? null : new CTopologyEdgeInfo(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CTopologyEdgeInfo Create(CMediaProperties propeties, int souceTrack) {
    IntPtr cPtr = ModulePINVOKE.CTopologyEdgeInfo_Create__SWIG_1(CMediaProperties.getCPtr(propeties), souceTrack);
    CTopologyEdgeInfo ret = (cPtr == IntPtr.Zero) ? null : new CTopologyEdgeInfo(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CTopologyEdgeInfo Create(CMediaProperties propeties) {
    IntPtr cPtr = ModulePINVOKE.CTopologyEdgeInfo_Create__SWIG_2(CMediaProperties.getCPtr(propeties));
    CTopologyEdgeInfo ret = (cPtr == IntPtr.Zero) ? null : new CTopologyEdgeInfo(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSourceTrack() {
    int ret = ModulePINVOKE.CTopologyEdgeInfo_GetSourceTrack(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTargetTrack() {
    int ret = ModulePINVOKE.CTopologyEdgeInfo_GetTargetTrack(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetLabel() {
    // The caller gets a fresh owning CString, or null when the native label pointer is zero.
    IntPtr cPtr = ModulePINVOKE.CTopologyEdgeInfo_GetLabel(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLabel(string label) {
    ModulePINVOKE.CTopologyEdgeInfo_SetLabel__SWIG_0(swigCPtr, label);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLabel(CString label) {
    // CString.getCPtr turns a null label into a zero handle, which is passed on unchanged.
    ModulePINVOKE.CTopologyEdgeInfo_SetLabel__SWIG_1(swigCPtr, CString.getCPtr(label));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMediaProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CTopologyEdgeInfo_GetProperties(swigCPtr);
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
