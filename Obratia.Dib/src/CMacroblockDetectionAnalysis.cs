/*
 * Exposes a native macroblock-detection analysis element whose visible value is an integer
 * macroblocking measure. The getter and setter forward the held handle to ModulePINVOKE and throw
 * any exception the native side left pending. Read, Write and GetProperties move the value through
 * a binary reader, a binary writer or a caller-supplied property set. An instance comes from the
 * parameterless constructor, from an existing native pointer, or from Upcast on another CObject,
 * and Dispose deletes the native object only while this wrapper still owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMacroblockDetectionAnalysis : CAnalysisElement {
  /// <summary>
  /// Hides the base field; the base keeps the upcast pointer and this field keeps the original one.
  /// </summary>
  internal new HandleRef swigCPtr;

  public CMacroblockDetectionAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMacroblockDetectionAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(CMacroblockDetectionAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete, so a second Dispose, or the base reading the same
        // inherited flag, will not delete again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMacroblockDetectionAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not this level held a handle, so the base class always gets to dispose its
      // part.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMacroblockDetectionAnalysis dibObject) {
    ;
  }

  public static CMacroblockDetectionAnalysis Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }
    // Acquired first because the wrapper built on the next line owns the pointer and deletes it on
    // Dispose.
    dibObject.Acquire();
    CMacroblockDetectionAnalysis result = new CMacroblockDetectionAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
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
  
  /// <summary>
  /// The handle is stored by the chained constructor before this check, so a native construction
  /// error is thrown from a fully built wrapper.
  /// </summary>
  public CMacroblockDetectionAnalysis() : this(ModulePINVOKE.new_CMacroblockDetectionAnalysis(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetMacroblocking() {
    int ret = ModulePINVOKE.CMacroblockDetectionAnalysis_GetMacroblocking(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMacroblocking(int value) {
    ModulePINVOKE.CMacroblockDetectionAnalysis_SetMacroblocking(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMacroblockDetectionAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The length is passed through unchanged to native code, which decides how much of the reader to
  /// consume.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CMacroblockDetectionAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMacroblockDetectionAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMacroblockDetectionAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched from native code once, at class initialization; it hides the base class's Type.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CMacroblockDetectionAnalysis_Type_get();
}

}
