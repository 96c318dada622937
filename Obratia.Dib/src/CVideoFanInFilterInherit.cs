/*
 * Adds the output side of a fan-in video filter to CVideoFilter: output media, properties and
 * format, the pending output sample count, and reading samples one at a time. Samples come back
 * through an out parameter that native code fills via a small unmanaged slot. Returned objects are
 * wrapped as owned by the caller. Disposal throws if the shared ownership flag is still set on
 * reaching this level; CVideoFanInFilter clears it before calling down.
 */
using System;
using System.Runtime.InteropServices;
namespace Obratia.Dib {

public class CVideoFanInFilterInherit : CVideoFilter {
  internal new HandleRef swigCPtr;

  public CVideoFanInFilterInherit(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoFanInFilterInherit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoFanInFilterInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        // The handle is cleared only when no throw happened, that is, when this level did not own
        // the object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CVideoProperties GetOutputMedia() {
    IntPtr cPtr = ModulePINVOKE.CVideoFanInFilterInherit_GetOutputMedia(swigCPtr);
    // The returned media is wrapped as owned; a zero pointer gives null.
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVideoProperties GetOutputProperties() {
    IntPtr cPtr = ModulePINVOKE.CVideoFanInFilterInherit_GetOutputProperties(swigCPtr);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  [Obsolete("Please call SetFourProperty with the named property CodeBookProperty::MediaFilter::OutputFormat instead.")]
  public Result SetOutputFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CVideoFanInFilterInherit_SetOutputFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overridden so the native call goes through this class's entry point rather than
  /// CVideoFilter's.
  /// </summary>
  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CVideoFanInFilterInherit_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result ReadSample(out CVideoSample outputSample) {
    // Eight bytes hold one native pointer in either a 32- or 64-bit process. Zeroing the slot
    // first means a call that writes nothing leaves outputSample null.
    IntPtr memForoutputSample = Marshal.AllocHGlobal(8);
    HandleRef outputSample_handle = new HandleRef(memForoutputSample, memForoutputSample);
    Marshal.WriteIntPtr(memForoutputSample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CVideoFanInFilterInherit_ReadSample__SWIG_0(swigCPtr, outputSample_handle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmpoutputSample = Marshal.ReadIntPtr(memForoutputSample);
      Marshal.FreeHGlobal(memForoutputSample);
      if(tmpoutputSample == IntPtr.Zero) 
        outputSample = null;
      else {
        outputSample = new CVideoSample(tmpoutputSample, true);
        CVideoSample.AutoUpcast(ref outputSample);
      }
    }

  }

  /// <summary>
  /// Same as the parameterless overload, but index is passed to the native read; this overrides the
  /// CVideoFilter form.
  /// </summary>
  public override Result ReadSample(int index, out CVideoSample outputSample) {
    IntPtr memForoutputSample = Marshal.AllocHGlobal(8);
    HandleRef outputSample_handle = new HandleRef(memForoutputSample, memForoutputSample);
    Marshal.WriteIntPtr(memForoutputSample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CVideoFanInFilterInherit_ReadSample__SWIG_1(swigCPtr, index, outputSample_handle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmpoutputSample = Marshal.ReadIntPtr(memForoutputSample);
      Marshal.FreeHGlobal(memForoutputSample);
      if(tmpoutputSample == IntPtr.Zero) 
        outputSample = null;
      else {
        outputSample = new CVideoSample(tmpoutputSample, true);
        CVideoSample.AutoUpcast(ref outputSample);
      }
    }

  }

  public bool IsOutputMediaReady() {
    bool ret = ModulePINVOKE.CVideoFanInFilterInherit_IsOutputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPendingOutputSampleCount() {
    int ret = ModulePINVOKE.CVideoFanInFilterInherit_GetPendingOutputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetOutputFormat() {
    uint ret = ModulePINVOKE.CVideoFanInFilterInherit_GetOutputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
