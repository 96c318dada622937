/*
 * Exposes the input side of a native subtitle fan-out filter. Callers describe input media with
 * CSubtitleProperties and push CSubtitleSample objects with WriteSample. They can also query
 * readiness, the pending input count and the input format. Each method forwards this class's own
 * native pointer to a ModulePINVOKE entry point and rethrows any pending native exception after
 * the call. Returned property pointers are wrapped as owning objects, or null when zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleFanOutFilterInherit : CSubtitleFilter {
  /// <summary>
  /// Unadjusted native pointer used by every call in this class; the bases keep the upcast form.
  /// </summary>
  private HandleRef swigCPtr;

  public CSubtitleFanOutFilterInherit(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleFanOutFilterInherit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleFanOutFilterInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // An owning wrapper can't be destroyed at this level: the flag is cleared and
        // MethodAccessException thrown before base.Dispose, so only a later Dispose reaches the
        // base.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override Result AddInputMedia(CSubtitleProperties properties) {
    // getCPtr turns a null properties argument into a zero handle, so null is passed on to native
    // code rather than rejected here.
    Result ret = new Result(ModulePINVOKE.CSubtitleFanOutFilterInherit_AddInputMedia(swigCPtr, CSubtitleProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetInputMediaCount() {
    int ret = ModulePINVOKE.CSubtitleFanOutFilterInherit_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared as CMediaProperties to match the override, but the object built is a
  /// CSubtitleProperties or null, so callers can cast it.
  /// </summary>
  public override CMediaProperties GetInputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleFanOutFilterInherit_GetInputMedia__SWIG_0(swigCPtr, index);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameterless overload uses its own native entry point (__SWIG_1), distinct from the
  /// indexed one.
  /// </summary>
  public CSubtitleProperties GetInputMedia() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleFanOutFilterInherit_GetInputMedia__SWIG_1(swigCPtr);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSubtitleProperties GetInputProperties() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleFanOutFilterInherit_GetInputProperties(swigCPtr);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetInputProperties(CSubtitleProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSubtitleFanOutFilterInherit_SetInputProperties(swigCPtr, CSubtitleProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CSubtitleFanOutFilterInherit_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two WriteSample overloads bind to separate native entry points; the indexed one overrides
  /// CSubtitleFilter's and passes index through unchanged.
  /// </summary>
  public virtual Result WriteSample(CSubtitleSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CSubtitleFanOutFilterInherit_WriteSample__SWIG_0(swigCPtr, CSubtitleSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result WriteSample(int index, CSubtitleSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CSubtitleFanOutFilterInherit_WriteSample__SWIG_1(swigCPtr, index, CSubtitleSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsInputMediaReady() {
    bool ret = ModulePINVOKE.CSubtitleFanOutFilterInherit_IsInputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPendingInputSampleCount() {
    int ret = ModulePINVOKE.CSubtitleFanOutFilterInherit_GetPendingInputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetInputFormat() {
    uint ret = ModulePINVOKE.CSubtitleFanOutFilterInherit_GetInputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
