/*
 * Exposes a native lip-sync analysis element that holds a sync offset, a confidence and an active
 * face index. Each accessor forwards the held handle to ModulePINVOKE and then throws any
 * exception the native call left pending, so errors arrive as exceptions rather than as return
 * values. An instance comes from one of three native constructors, from the pointer constructor,
 * or from Upcast on another CObject. Read, Write and GetProperties override the analysis-element
 * base and move the values through a binary reader, a binary writer or a caller-supplied property
 * set.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CLipSyncAnalysis : CAnalysisElement {
  /// <summary>
  /// Hides the base field so this class makes its native calls with the original pointer, not the
  /// upcast one.
  /// </summary>
  internal new HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CLipSyncAnalysis_SWIGUpcast, while this level
  /// stores cPtr unchanged.
  /// </summary>
  public CLipSyncAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CLipSyncAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CLipSyncAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag first means the base class, which shares the same inherited flag, sees
        // no ownership when base.Dispose runs below.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CLipSyncAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CLipSyncAnalysis dibObject) {
    ;
  }

  public static CLipSyncAnalysis Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    // The wrapper is created with ownership, so disposing it calls delete_CLipSyncAnalysis on the
    // interface pointer acquired just above.
    CLipSyncAnalysis result = new CLipSyncAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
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
  /// The chained constructor has already stored the handle when this check runs, so the wrapper is
  /// fully built before any native error is thrown.
  /// </summary>
  public CLipSyncAnalysis() : this(ModulePINVOKE.new_CLipSyncAnalysis__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The active face index is passed explicitly here; the two-argument overload below calls a
  /// separate native constructor that takes no index.
  /// </summary>
  public CLipSyncAnalysis(float offset, float confidence, int activeFaceIndex) : this(ModulePINVOKE.new_CLipSyncAnalysis__SWIG_1(offset, confidence, activeFaceIndex), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CLipSyncAnalysis(float offset, float confidence) : this(ModulePINVOKE.new_CLipSyncAnalysis__SWIG_2(offset, confidence), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetSyncOffset() {
    // Getters return the native value directly; a pending native exception replaces the return
    // value.
    float ret = ModulePINVOKE.CLipSyncAnalysis_GetSyncOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSyncOffset(float offset) {
    // Setters return nothing, so a native error can only surface as the exception thrown on the
    // next line.
    ModulePINVOKE.CLipSyncAnalysis_SetSyncOffset(swigCPtr, offset);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetConfidence() {
    float ret = ModulePINVOKE.CLipSyncAnalysis_GetConfidence(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetConfidence(float confidence) {
    ModulePINVOKE.CLipSyncAnalysis_SetConfidence(swigCPtr, confidence);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetActiveFaceIndex() {
    int ret = ModulePINVOKE.CLipSyncAnalysis_GetActiveFaceIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetActiveFaceIndex(int index) {
    ModulePINVOKE.CLipSyncAnalysis_SetActiveFaceIndex(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CLipSyncAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the data-reference Read, this one takes an explicit length and passes it through
  /// unchanged.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CLipSyncAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CLipSyncAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes into the caller's CProperties instead of returning a new set; the Result reports the
  /// outcome.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CLipSyncAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched from native code once, at class initialization; it hides the base class's Type.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CLipSyncAnalysis_Type_get();
}

}
