/*
 * Wraps a native video filter base whose destructor managed code cannot call. Disposing a wrapper
 * that still owns its native object throws MethodAccessException. The class exposes the filter's
 * input and output media, readiness flags and pending-sample counts. Samples go in through
 * WriteSample and come out through ReadSample's out slot. Each media getter wraps a returned
 * pointer as an owned CVideoProperties, or returns null for a zero pointer.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CVideoTransformFilterInherit : CVideoFilter {
  private HandleRef swigCPtr;

  public CVideoTransformFilterInherit(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoTransformFilterInherit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoTransformFilterInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The flag is cleared before the throw, so a later Dispose on the same object passes this check,
  /// resets the handle and reaches base.Dispose instead of throwing again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override Result AddInputMedia(CVideoProperties properties) {
    Result ret = new Result(ModulePINVOKE.CVideoTransformFilterInherit_AddInputMedia(swigCPtr, CVideoProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetInputMediaCount() {
    int ret = ModulePINVOKE.CVideoTransformFilterInherit_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base signature that returns CMediaProperties, but the object built here is a
  /// CVideoProperties, or null for a zero pointer.
  /// </summary>
  public override CMediaProperties GetInputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CVideoTransformFilterInherit_GetInputMedia__SWIG_0(swigCPtr, index);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parameterless overload with its own native entry point. It is typed as CVideoProperties, so
  /// callers need no cast.
  /// </summary>
  public CVideoProperties GetInputMedia() {
    IntPtr cPtr = ModulePINVOKE.CVideoTransformFilterInherit_GetInputMedia__SWIG_1(swigCPtr);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetOutputMediaCount() {
    int ret = ModulePINVOKE.CVideoTransformFilterInherit_GetOutputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping as GetInputMedia(int). The index is passed unchanged, and the managed side does
  /// no range check.
  /// </summary>
  public override CMediaProperties GetOutputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CVideoTransformFilterInherit_GetOutputMedia__SWIG_0(swigCPtr, index);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVideoProperties GetOutputMedia() {
    IntPtr cPtr = ModulePINVOKE.CVideoTransformFilterInherit_GetOutputMedia__SWIG_1(swigCPtr);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVideoProperties GetInputProperties() {
    IntPtr cPtr = ModulePINVOKE.CVideoTransformFilterInherit_GetInputProperties(swigCPtr);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVideoProperties GetOutputProperties() {
    IntPtr cPtr = ModulePINVOKE.CVideoTransformFilterInherit_GetOutputProperties(swigCPtr);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  [global::System.Obsolete("Please call SetFourProperty with the named property CodeBookProperty::MediaFilter::OutputFormat instead.")]
  public Result SetOutputFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CVideoTransformFilterInherit_SetOutputFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// properties is passed only by handle, and a null argument becomes a null pointer.
  /// </summary>
  public Result SetInputProperties(CVideoProperties properties) {
    Result ret = new Result(ModulePINVOKE.CVideoTransformFilterInherit_SetInputProperties(swigCPtr, CVideoProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CVideoTransformFilterInherit_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, so a subclass can replace the native call. The sample is passed by handle, and its
  /// wrapper's ownership flag is left unchanged.
  /// </summary>
  public virtual Result WriteSample(CVideoSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CVideoTransformFilterInherit_WriteSample(swigCPtr, CVideoSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result ReadSample(out CVideoSample outputSample) {
    // Uses the same zeroed 8-byte out slot as CVideoSample.MergeFields, so a call that yields no
    // sample leaves outputSample null. Callers should check it alongside the Result.
    IntPtr tempObject_outputSample = Marshal.AllocHGlobal(8);
    var tempIntPtr_outputSample = new HandleRef(tempObject_outputSample, tempObject_outputSample);
    Marshal.WriteIntPtr(tempObject_outputSample, IntPtr.Zero); 
    try
    { 
        Result ret = new Result(ModulePINVOKE.CVideoTransformFilterInherit_ReadSample(swigCPtr, tempIntPtr_outputSample), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    finally
    {
        // Runs on both the return path and the throw path, so outputSample is assigned and the
        // slot is freed even when a pending exception is rethrown.
        IntPtr cPtr_outputSample = Marshal.ReadIntPtr(tempObject_outputSample); 
        Marshal.FreeHGlobal(tempObject_outputSample);

        if(cPtr_outputSample == IntPtr.Zero) {
          outputSample = null;
        } else {
          outputSample = new CVideoSample(cPtr_outputSample, true);
          CVideoSample.AutoUpcast(ref outputSample);
        }
    } 
  }

  /// <summary>
  /// Readiness flags and pending counts are queried from the native filter on every call. Nothing
  /// is cached on the managed side.
  /// </summary>
  public bool IsInputMediaReady() {
    bool ret = ModulePINVOKE.CVideoTransformFilterInherit_IsInputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOutputMediaReady() {
    bool ret = ModulePINVOKE.CVideoTransformFilterInherit_IsOutputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPendingInputSampleCount() {
    int ret = ModulePINVOKE.CVideoTransformFilterInherit_GetPendingInputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPendingOutputSampleCount() {
    int ret = ModulePINVOKE.CVideoTransformFilterInherit_GetPendingOutputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Formats come back as raw uint codes from the native side.
  /// </summary>
  public uint GetInputFormat() {
    uint ret = ModulePINVOKE.CVideoTransformFilterInherit_GetInputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetOutputFormat() {
    uint ret = ModulePINVOKE.CVideoTransformFilterInherit_GetOutputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
