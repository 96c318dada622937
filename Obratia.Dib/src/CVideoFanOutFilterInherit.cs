/*
 * Middle layer of the fan-out filter wrappers, adding input-media handling on top of CVideoFilter.
 * Its constructor passes an upcast pointer to CVideoFilter and keeps the original, so each level
 * calls native code through the pointer type it was built with. Its methods add and read input
 * media and input properties, report readiness, the pending sample count and the input format, and
 * write samples. Each one returns a Result or a plain value after rethrowing any pending native
 * exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CVideoFanOutFilterInherit : CVideoFilter {
  /// <summary>
  /// Pointer at this class's native type, separate from the upcast pointer each base class stores.
  /// </summary>
  private HandleRef swigCPtr;

  public CVideoFanOutFilterInherit(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoFanOutFilterInherit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoFanOutFilterInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Reached only while the shared flag is still set, as when this class is built directly
          // with ownership. CVideoFanOutFilter clears the flag before calling base.Dispose, so
          // disposing through it never gets here.
          swigCMemOwn = false;
          {
            throw new global::System.MethodAccessException("C++ destructor does not have public access");
          }
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs after this level's handle is zeroed, so handles are cleared from the most derived
      // level down to the base.
      base.Dispose(disposing);
    }
  }

  public override Result AddInputMedia(CVideoProperties properties) {
    // The Result is wrapped as owner, so its native object is freed with the wrapper. A null
    // properties argument is sent as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CVideoFanOutFilterInherit_AddInputMedia(swigCPtr, CVideoProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetInputMediaCount() {
    int ret = ModulePINVOKE.CVideoFanOutFilterInherit_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CMediaProperties GetInputMedia(int index) {
    // Declared as CMediaProperties to match the base signature, but the object built is a
    // CVideoProperties, so callers can cast it.
    IntPtr cPtr = ModulePINVOKE.CVideoFanOutFilterInherit_GetInputMedia__SWIG_0(swigCPtr, index);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The form without an index uses its own native entry point. The caller owns the returned
  /// properties.
  /// </summary>
  public CVideoProperties GetInputMedia() {
    IntPtr cPtr = ModulePINVOKE.CVideoFanOutFilterInherit_GetInputMedia__SWIG_1(swigCPtr);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVideoProperties GetInputProperties() {
    IntPtr cPtr = ModulePINVOKE.CVideoFanOutFilterInherit_GetInputProperties(swigCPtr);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetInputProperties(CVideoProperties properties) {
    Result ret = new Result(ModulePINVOKE.CVideoFanOutFilterInherit_SetInputProperties(swigCPtr, CVideoProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CVideoFanOutFilterInherit_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteSample(CVideoSample inputSample) {
    // The single-argument form is new and virtual at this level. The indexed form below overrides
    // the base version and passes the index through unchanged.
    Result ret = new Result(ModulePINVOKE.CVideoFanOutFilterInherit_WriteSample__SWIG_0(swigCPtr, CVideoSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result WriteSample(int index, CVideoSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CVideoFanOutFilterInherit_WriteSample__SWIG_1(swigCPtr, index, CVideoSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsInputMediaReady() {
    bool ret = ModulePINVOKE.CVideoFanOutFilterInherit_IsInputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPendingInputSampleCount() {
    int ret = ModulePINVOKE.CVideoFanOutFilterInherit_GetPendingInputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetInputFormat() {
    uint ret = ModulePINVOKE.CVideoFanOutFilterInherit_GetInputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
