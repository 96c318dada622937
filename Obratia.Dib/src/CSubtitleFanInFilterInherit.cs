/*
 * Exposes the output side of a native subtitle fan-in filter to managed code. Each method passes
 * this wrapper's native pointer to a ModulePINVOKE entry point. After the call it checks
 * ModulePINVOKE.SWIGPendingException and rethrows any exception raised on the native side.
 * Returned pointers become owning CSubtitleProperties or CSubtitleSample wrappers, or null when
 * zero. The class keeps its own native pointer, CSubtitleFilter holds an upcast one, and Dispose
 * walks down that chain.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleFanInFilterInherit : CSubtitleFilter {
  /// <summary>
  /// Native pointer as this class sees it; the bases hold the upcast form, so the native calls
  /// declared here must use this field.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CSubtitleFanInFilterInherit_SWIGUpcast, while cPtr
  /// is kept unchanged here; HandleRef with this keeps the wrapper reachable while a native call
  /// runs.
  /// </summary>
  public CSubtitleFanInFilterInherit(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleFanInFilterInherit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleFanInFilterInherit obj) {
    // A null wrapper maps to a zero handle, so null reaches native code as a null pointer instead
    // of failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // An owning wrapper can't be destroyed through this type: the flag is cleared first, then
        // MethodAccessException is thrown, so base.Dispose is skipped on that call. A second
        // Dispose finds swigCMemOwn false, zeroes the handle and continues to the base.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CSubtitleProperties GetOutputMedia() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleFanInFilterInherit_GetOutputMedia(swigCPtr);
    // The result owns its native object (true); a zero pointer yields null before AutoUpcast sees
    // it.
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSubtitleProperties GetOutputProperties() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleFanInFilterInherit_GetOutputProperties(swigCPtr);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  [Obsolete( "Please call SetFourProperty with the named property CodeBookProperty::MediaFilter::OutputFormat instead." )]
  public Result SetOutputFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CSubtitleFanInFilterInherit_SetOutputFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CSubtitleFanInFilterInherit_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result ReadSample(out CSubtitleSample outputSample) {
    // Eight unmanaged bytes receive the native out-pointer, enough for a pointer on both 32- and
    // 64-bit processes.
    IntPtr swig_preturn = Marshal.AllocHGlobal(8);
    HandleRef swig_preturn_ref = new HandleRef(swig_preturn, swig_preturn);
    // Pre-zeroing means the out parameter comes back null if the native call writes nothing.
    Marshal.WriteIntPtr(swig_preturn, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSubtitleFanInFilterInherit_ReadSample__SWIG_0(swigCPtr, swig_preturn_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Runs on success and on a rethrown pending exception alike, so the buffer is freed and
      // outputSample assigned in every case; a non-zero pointer becomes an owning CSubtitleSample.
      IntPtr cPtr = Marshal.ReadIntPtr(swig_preturn);
      Marshal.FreeHGlobal(swig_preturn);
      if(cPtr == IntPtr.Zero) {
        outputSample = null;
      } else {
        outputSample = new CSubtitleSample(cPtr, true);
        CSubtitleSample.AutoUpcast(ref outputSample);
      }
    }
  }

  /// <summary>
  /// Same out-pointer handling as the parameterless overload, but index goes to the separate
  /// __SWIG_1 entry point.
  /// </summary>
  public override Result ReadSample(int index, out CSubtitleSample outputSample) {
    IntPtr swig_preturn = Marshal.AllocHGlobal(8);
    HandleRef swig_preturn_ref = new HandleRef(swig_preturn, swig_preturn);
    Marshal.WriteIntPtr(swig_preturn, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSubtitleFanInFilterInherit_ReadSample__SWIG_1(swigCPtr, index, swig_preturn_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_preturn);
      Marshal.FreeHGlobal(swig_preturn);
      if(cPtr == IntPtr.Zero) {
        outputSample = null;
      } else {
        outputSample = new CSubtitleSample(cPtr, true);
        CSubtitleSample.AutoUpcast(ref outputSample);
      }
    }
  }

  public bool IsOutputMediaReady() {
    bool ret = ModulePINVOKE.CSubtitleFanInFilterInherit_IsOutputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPendingOutputSampleCount() {
    int ret = ModulePINVOKE.CSubtitleFanInFilterInherit_GetPendingOutputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetOutputFormat() {
    uint ret = ModulePINVOKE.CSubtitleFanInFilterInherit_GetOutputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
