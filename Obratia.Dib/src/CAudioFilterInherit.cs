/*
 * Wraps the native audio filter level between CMediaFilter and CAudioFilter, adding audio-typed
 * overloads beside the media-typed ones it overrides. Each pair of overloads maps to separate
 * native entry points: the __SWIG_0 entry takes media types and the __SWIG_1 entry takes audio
 * types. C# picks between them by the argument's declared type. Inputs and outputs are addressed
 * by index. Properties go in through AddInputMedia and samples through WriteSample, and results
 * come back from GetInputMedia, GetOutputMedia and ReadSample as owning wrappers, or null when
 * native code returns zero.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioFilterInherit : CMediaFilter {
  private HandleRef swigCPtr;

  /// <summary>
  /// CMediaFilter receives the pointer after CAudioFilterInherit_SWIGUpcast, while this class keeps
  /// cPtr for its own native calls.
  /// </summary>
  public
  CAudioFilterInherit(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioFilterInherit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioFilterInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // An owning instance of this exact class throws MethodAccessException here, because no
        // native delete is exposed. CAudioFilter clears swigCMemOwn after deleting, so for it this
        // branch is skipped.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not the handle was already zero, passing disposal on to CMediaFilter.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Media-typed overload: it takes CMediaProperties and calls the __SWIG_0 entry. An argument
  /// whose static type is CAudioProperties binds to the next overload instead.
  /// </summary>
  public override uint Evaluate(CMediaProperties inputProperties) {
    uint ret = ModulePINVOKE.CAudioFilterInherit_Evaluate__SWIG_0(swigCPtr, CMediaProperties.getCPtr(inputProperties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint Evaluate(CAudioProperties inputProperties) {
    uint ret = ModulePINVOKE.CAudioFilterInherit_Evaluate__SWIG_1(swigCPtr, CAudioProperties.getCPtr(inputProperties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null for a zero native pointer, otherwise an array the caller owns. The audio overload
  /// below differs only in argument type and entry point.
  /// </summary>
  public virtual CUInt32Array EvaluateConflicts(CMediaProperties inputProperties) {
    IntPtr cPtr = ModulePINVOKE.CAudioFilterInherit_EvaluateConflicts__SWIG_0(swigCPtr, CMediaProperties.getCPtr(inputProperties));
    CUInt32Array ret = (cPtr == IntPtr.Zero) ? null : new CUInt32Array(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CUInt32Array EvaluateConflicts(CAudioProperties inputProperties) {
    IntPtr cPtr = ModulePINVOKE.CAudioFilterInherit_EvaluateConflicts__SWIG_1(swigCPtr, CAudioProperties.getCPtr(inputProperties));
    CUInt32Array ret = (cPtr == IntPtr.Zero) ? null : new CUInt32Array(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both AddInputMedia overloads wrap the native outcome as an owning Result; a null properties
  /// argument becomes a zero handle.
  /// </summary>
  public override Result AddInputMedia(CMediaProperties properties) {
    Result ret = new Result(ModulePINVOKE.CAudioFilterInherit_AddInputMedia__SWIG_0(swigCPtr, CMediaProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddInputMedia(CAudioProperties properties) {
    Result ret = new Result(ModulePINVOKE.CAudioFilterInherit_AddInputMedia__SWIG_1(swigCPtr, CAudioProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native pointer is wrapped as CAudioProperties, run through its AutoUpcast and returned
  /// under the CMediaProperties type, and a zero pointer gives null. The index goes to native code
  /// unchecked.
  /// </summary>
  public override CMediaProperties GetInputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CAudioFilterInherit_GetInputMedia(swigCPtr, index);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping as GetInputMedia, but for the output at the given index.
  /// </summary>
  public override CMediaProperties GetOutputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CAudioFilterInherit_GetOutputMedia(swigCPtr, index);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the sample's handle together with the input index; a null sample becomes a zero handle
  /// through getCPtr.
  /// </summary>
  public override Result WriteSample(int index, CMediaSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CAudioFilterInherit_WriteSample__SWIG_0(swigCPtr, index, CMediaSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteSample(int index, CAudioSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CAudioFilterInherit_WriteSample__SWIG_1(swigCPtr, index, CAudioSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The out sample arrives through a pointer-sized unmanaged slot that starts at zero, so it stays
  /// null unless native code writes an address there.
  /// </summary>
  public override Result ReadSample(int index, out CMediaSample outputSample) {
    IntPtr tempPtr_outputSample = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef swig_tempRef_outputSample = new HandleRef(tempPtr_outputSample, tempPtr_outputSample);
    Marshal.WriteIntPtr(tempPtr_outputSample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAudioFilterInherit_ReadSample__SWIG_0(swigCPtr, index, swig_tempRef_outputSample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cmemOut_outputSample = Marshal.ReadIntPtr(tempPtr_outputSample);
      Marshal.FreeHGlobal(tempPtr_outputSample);
      // This overload wraps the address as CMediaSample and lets CMediaSample.AutoUpcast adjust
      // the reference; the overload below wraps it as CAudioSample.
      if (cmemOut_outputSample == IntPtr.Zero) outputSample = null; else {
        outputSample = new CMediaSample(cmemOut_outputSample, true);
        CMediaSample.AutoUpcast(ref outputSample);
      }
    }
  }

  /// <summary>
  /// Chosen when the out variable is declared CAudioSample. It handles the slot the same way as the
  /// overload above but calls the __SWIG_1 entry.
  /// </summary>
  public virtual Result ReadSample(int index, out CAudioSample outputSample) {
    IntPtr tempPtr_outputSample = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef swig_tempRef_outputSample = new HandleRef(tempPtr_outputSample, tempPtr_outputSample);
    Marshal.WriteIntPtr(tempPtr_outputSample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAudioFilterInherit_ReadSample__SWIG_1(swigCPtr, index, swig_tempRef_outputSample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cmemOut_outputSample = Marshal.ReadIntPtr(tempPtr_outputSample);
      Marshal.FreeHGlobal(tempPtr_outputSample);
      if (cmemOut_outputSample == IntPtr.Zero) outputSample = null; else {
        outputSample = new CAudioSample(cmemOut_outputSample, true);
        CAudioSample.AutoUpcast(ref outputSample);
      }
    }
  }
}

}
