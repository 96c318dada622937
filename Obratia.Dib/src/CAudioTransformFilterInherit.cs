/*
 * Exposes the audio-specific operations of a native transform filter. These cover setting and
 * querying input and output media properties and formats, feeding samples in with WriteSample,
 * pulling them out with ReadSample, and checking readiness and pending-sample counts. Each member
 * forwards to ModulePINVOKE with the stored handle, wraps any returned pointer as an owned
 * CAudioProperties, CAudioSample or Result, and rethrows any pending native error. The indexed
 * GetInputMedia and GetOutputMedia override CAudioFilter and return CMediaProperties, while the
 * parameterless overloads return CAudioProperties directly.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioTransformFilterInherit : CAudioFilter {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CAudioTransformFilterInherit_SWIGUpcast, and this
  /// level keeps the original pointer for its own native calls.
  /// </summary>
  public CAudioTransformFilterInherit(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioTransformFilterInherit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioTransformFilterInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// When this wrapper owns the native object, it clears swigCMemOwn and then throws
  /// MethodAccessException instead of deleting the object; a non-owning wrapper only drops its
  /// handle and continues to the base Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override Result AddInputMedia(CAudioProperties properties) {
    Result ret = new Result(ModulePINVOKE.CAudioTransformFilterInherit_AddInputMedia(swigCPtr, CAudioProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetInputMediaCount() {
    int ret = ModulePINVOKE.CAudioTransformFilterInherit_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code yields null rather than an empty wrapper; otherwise the result
  /// is an owned CAudioProperties returned under the base type CMediaProperties.
  /// </summary>
  public override CMediaProperties GetInputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CAudioTransformFilterInherit_GetInputMedia__SWIG_0(swigCPtr, index);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload takes no index and calls a separate native entry point, returning
  /// CAudioProperties directly, or null when the pointer is zero.
  /// </summary>
  public CAudioProperties GetInputMedia() {
    IntPtr cPtr = ModulePINVOKE.CAudioTransformFilterInherit_GetInputMedia__SWIG_1(swigCPtr);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetOutputMediaCount() {
    int ret = ModulePINVOKE.CAudioTransformFilterInherit_GetOutputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CMediaProperties GetOutputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CAudioTransformFilterInherit_GetOutputMedia__SWIG_0(swigCPtr, index);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioProperties GetOutputMedia() {
    IntPtr cPtr = ModulePINVOKE.CAudioTransformFilterInherit_GetOutputMedia__SWIG_1(swigCPtr);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads through its own native entry point, separate from GetInputMedia; a zero pointer gives
  /// null.
  /// </summary>
  public CAudioProperties GetInputProperties() {
    IntPtr cPtr = ModulePINVOKE.CAudioTransformFilterInherit_GetInputProperties(swigCPtr);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioProperties GetOutputProperties() {
    IntPtr cPtr = ModulePINVOKE.CAudioTransformFilterInherit_GetOutputProperties(swigCPtr);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Marked obsolete in favour of setting a named property, but it still passes the format to native
/// code and returns that call's Result.
/// </summary>
[System.Obsolete("Please call SetFourProperty with the named property CodeBookProperty::MediaFilter::OutputFormat instead.")]
  public Result SetOutputFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAudioTransformFilterInherit_SetOutputFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetInputProperties(CAudioProperties properties) {
    Result ret = new Result(ModulePINVOKE.CAudioTransformFilterInherit_SetInputProperties(swigCPtr, CAudioProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAudioTransformFilterInherit_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, so a subclass can change how input samples are handed over; a null sample is passed
  /// as a null pointer through getCPtr.
  /// </summary>
  public virtual Result WriteSample(CAudioSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CAudioTransformFilterInherit_WriteSample(swigCPtr, CAudioSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code returns the output sample by writing its pointer into an unmanaged slot that this
  /// method allocates and frees.
  /// </summary>
  public virtual Result ReadSample(out CAudioSample outputSample) {
    // The 8-byte slot holds one pointer and is zeroed first, so if native code stores nothing,
    // outputSample comes back null.
    IntPtr swig_ptrTo_outputSample = Marshal.AllocHGlobal(8);
    HandleRef p_outputSample = new HandleRef(swig_ptrTo_outputSample, swig_ptrTo_outputSample);
    Marshal.WriteIntPtr(swig_ptrTo_outputSample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAudioTransformFilterInherit_ReadSample(swigCPtr, p_outputSample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swig_instance_ptr_outputSample = Marshal.ReadIntPtr(swig_ptrTo_outputSample);
      Marshal.FreeHGlobal(swig_ptrTo_outputSample);
      if(swig_instance_ptr_outputSample == IntPtr.Zero) {
        outputSample = null;
      } else {
        // A non-zero pointer is wrapped with ownership, so disposing the returned sample deletes
        // its native object.
        outputSample = new CAudioSample(swig_instance_ptr_outputSample, true);
        CAudioSample.AutoUpcast(ref outputSample);
      }
    }
  }

  public bool IsInputMediaReady() {
    bool ret = ModulePINVOKE.CAudioTransformFilterInherit_IsInputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOutputMediaReady() {
    bool ret = ModulePINVOKE.CAudioTransformFilterInherit_IsOutputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counts come from native code on each call; the managed side caches nothing.
  /// </summary>
  public int GetPendingInputSampleCount() {
    int ret = ModulePINVOKE.CAudioTransformFilterInherit_GetPendingInputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPendingOutputSampleCount() {
    int ret = ModulePINVOKE.CAudioTransformFilterInherit_GetPendingOutputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The format is returned as the raw uint code from native code, without any managed mapping.
  /// </summary>
  public uint GetInputFormat() {
    uint ret = ModulePINVOKE.CAudioTransformFilterInherit_GetInputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetOutputFormat() {
    uint ret = ModulePINVOKE.CAudioTransformFilterInherit_GetOutputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
