/*
 * Wraps a native error-analysis element that holds a list of error elements, so managed code can
 * add errors, enumerate them, and read, write or describe the analysis. Each method passes this
 * wrapper's native pointer to a matching native entry point. It then rethrows any exception the
 * native side left pending, so a failure surfaces as a managed exception right after the call.
 * Dispose frees the native object only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CErrorAnalysis : CAnalysisElement {
  /// <summary>
  /// Native pointer of this derived type; it hides the base field, which holds the upcast pointer
  /// given to the base constructor.
  /// </summary>
  private new HandleRef swigCPtr;

  public CErrorAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CErrorAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CErrorAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases this level before the base. The native object is deleted only if owned, and the
  /// inherited ownership flag is cleared first so base.Dispose sees it as false. The handle is then
  /// zeroed, so a second call does nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CErrorAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

public static void AutoUpcast(ref CErrorAnalysis dibObject)
  {
  }

  /// <summary>
  /// Takes a reference on the source before wrapping its interface pointer with ownership, so
  /// disposing the returned wrapper does not remove the source's own hold; null input gives null.
  /// </summary>
  public static CErrorAnalysis Upcast(CObject dibObject)
  {
     if(dibObject == null) return null;
     dibObject.Acquire();
     CErrorAnalysis rc = new CErrorAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
     AutoUpcast(ref rc);
     return rc;
  }

  public object DebugProperties 
  {
     get { return Module.DebugProperties.Create(this); }
  }

  public CErrorAnalysis() : this(ModulePINVOKE.new_CErrorAnalysis(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning enumerator over the error elements, or null when the native call yields no
  /// pointer.
  /// </summary>
  public CErrorAnalysisElementEnumerator GetErrors() {
    IntPtr cPtr = ModulePINVOKE.CErrorAnalysis_GetErrors(swigCPtr);
    CErrorAnalysisElementEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CErrorAnalysisElementEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddError(CErrorAnalysisElement error) {
    ModulePINVOKE.CErrorAnalysis_AddError(swigCPtr, CErrorAnalysisElement.getCPtr(error));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CErrorAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CErrorAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CErrorAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CErrorAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first used.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CErrorAnalysis_Type_get();

}

}
