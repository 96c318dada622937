/*
 * Wraps a native analysis element that has a float vmaf field, which the vmaf property reads and
 * writes directly in native memory, alongside a separate GetScore query. Length, binary Read and
 * Write, and property export override CAnalysisElement and forward to native entry points. Read
 * also takes the length to consume from the reader. Disposal follows the same pattern as the other
 * wrappers: only an owning wrapper deletes the native object.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CVmafAnalysis : CAnalysisElement {
  private HandleRef swigCPtr;

  public CVmafAnalysis(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVmafAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVmafAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVmafAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CVmafAnalysis dibObject)
  {
  }

  public static CVmafAnalysis Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    dibObject.Acquire();
    CVmafAnalysis upcastedObject = new CVmafAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    CVmafAnalysis.AutoUpcast(ref upcastedObject);
    return upcastedObject;
  }

  public object DebugProperties
  {
    get
    {
        return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Each get and set crosses into native code. The value lives in the native object, not in this
  /// wrapper.
  /// </summary>
  public float vmaf { 
    set {
      ModulePINVOKE.CVmafAnalysis_vmaf_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.CVmafAnalysis_vmaf_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Fetched once from the native side when the class is initialised, so it is not a compile-time
  /// constant.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CVmafAnalysis_Type_get();
  public CVmafAnalysis() : this(ModulePINVOKE.new_CVmafAnalysis__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the native object with the given vmaf value and takes ownership of it.
  /// </summary>
  public CVmafAnalysis(float vmaf) : this(ModulePINVOKE.new_CVmafAnalysis__SWIG_1(vmaf), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetScore() {
    float ret = ModulePINVOKE.CVmafAnalysis_GetScore(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CVmafAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length is forwarded unchanged. The reader is passed by handle, so a null reader becomes a null
  /// pointer.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CVmafAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CVmafAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the caller's properties object in place through its handle. The returned Result reports
  /// the outcome, and the caller keeps ownership of properties.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CVmafAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
