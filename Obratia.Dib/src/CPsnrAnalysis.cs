/*
 * Wraps a native analysis element that carries one float value, read and written through native
 * calls. Length, binary read and write, and property export are exposed as overrides of
 * CAnalysisElement. Every native call is followed by a check for an exception recorded on the
 * native side, which is then rethrown here. When this wrapper owns the native object, Dispose
 * deletes it at most once.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CPsnrAnalysis : CAnalysisElement {
  /// <summary>
  /// Pointer to this class's own native object. It is kept apart from the pointer the base class
  /// holds, which the constructor obtains by converting cPtr.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer that CPsnrAnalysis_SWIGUpcast returns for cPtr, while this
  /// class keeps cPtr itself. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CPsnrAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPsnrAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPsnrAnalysis obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // code throwing a NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a second Dispose, whether from the
          // finalizer or another thread, finds nothing left to delete. The lock stops two callers
          // from both passing this check.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPsnrAnalysis(swigCPtr);
        }
        // The handle is zeroed even when this wrapper does not own the object, so later calls pass
        // a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs inside the same lock, after this class's pointer has been cleared.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CPsnrAnalysis dibObject)
  {
  }

  public new static CPsnrAnalysis Upcast(CObject dibObject)
  {
    if (dibObject == null) return null;
    // Acquire runs on the source before a second wrapper is built around the same interface
    // pointer. That wrapper owns the pointer and deletes it on its own Dispose.
    dibObject.Acquire();
    CPsnrAnalysis test = new CPsnrAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref test);
    return test;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public float psnr {
    set {
      ModulePINVOKE.CPsnrAnalysis_psnr_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The value is read before the pending-exception check, so a native failure throws and the
      // value is discarded.
      float ret = ModulePINVOKE.CPsnrAnalysis_psnr_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public CPsnrAnalysis() : this(ModulePINVOKE.new_CPsnrAnalysis__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CPsnrAnalysis(float psnr) : this(ModulePINVOKE.new_CPsnrAnalysis__SWIG_1(psnr), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetPsnr() {
    float ret = ModulePINVOKE.CPsnrAnalysis_GetPsnr(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CPsnrAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CPsnrAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CPsnrAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CPsnrAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is first used.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CPsnrAnalysis_Type_get();
}

}
