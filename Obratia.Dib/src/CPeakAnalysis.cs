/*
 * Wraps a native peak-analysis element that stores one sample peak per channel and can read, write
 * and describe itself as a CAnalysisElement. The base wrapper keeps a converted pointer to the
 * same native object while this class keeps its own, and both use the base's swigCMemOwn flag.
 * Peaks are reached per index through GetSamplePeak and SetSamplePeak, or as a raw pointer through
 * samplePeak. Upcast rewraps any CObject as this type after taking a native reference.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CPeakAnalysis : CAnalysisElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CPeakAnalysis_SWIGUpcast, so one native object is
  /// held through two handles.
  /// </summary>
  public CPeakAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPeakAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPeakAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this class's pointer and clears the shared flag first, so base.Dispose only
  /// zeroes its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPeakAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Read from native code once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CPeakAnalysis_Type_get();
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  public SWIGTYPE_p_double samplePeak {
    set {
      ModulePINVOKE.CPeakAnalysis_samplePeak_set(swigCPtr, SWIGTYPE_p_double.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CPeakAnalysis_samplePeak_get(swigCPtr);
      // Wrapped with ownership false, so disposing this wrapper never frees the peak storage.
      SWIGTYPE_p_double ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_double(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int channels {
    set {
      ModulePINVOKE.CPeakAnalysis_channels_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.CPeakAnalysis_channels_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static CPeakAnalysis Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Adds a native reference because the new wrapper is created as an owner while dibObject keeps
    // its own.
    dibObject.Acquire();
    CPeakAnalysis ret = new CPeakAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);

    return ret;
  }

  /// <summary>
  /// Leaves the reference unchanged; there is no more derived wrapper to switch to.
  /// </summary>
  public static void AutoUpcast(ref CPeakAnalysis dibObject) {
  }

  public CPeakAnalysis() : this(ModulePINVOKE.new_CPeakAnalysis(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// channelIndex is passed to the native side unchecked; valid values are governed by channels.
  /// </summary>
  public double GetSamplePeak(int channelIndex) {
    double ret = ModulePINVOKE.CPeakAnalysis_GetSamplePeak(swigCPtr, channelIndex);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSamplePeak(int channelIndex, double peak) {
    ModulePINVOKE.CPeakAnalysis_SetSamplePeak(swigCPtr, channelIndex, peak);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CPeakAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each Result is wrapped as owner of the native status value that the call returns.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CPeakAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CPeakAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CPeakAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
