/*
 * Bridges the generic CMediaFilter interface to subtitle types. Most operations come as a pair: an
 * override taking CMediaProperties or CMediaSample, and a virtual overload taking
 * CSubtitleProperties or CSubtitleSample. Each of the pair is bound to its own native entry point
 * (__SWIG_0 or __SWIG_1). C# picks the overload from the argument's static type, so a subtitle
 * object held in a CMediaProperties variable takes the generic path. Results are wrapped as owning
 * objects or null, and any pending native exception is rethrown after each call.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleFilterInherit : CMediaFilter {
  /// <summary>
  /// Native pointer in this class's own form; CMediaFilter receives the upcast pointer instead.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// CSubtitleFilterInherit_SWIGUpcast converts cPtr for the base, while the unconverted pointer is
  /// kept for calls made from this class.
  /// </summary>
  public CSubtitleFilterInherit(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleFilterInherit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleFilterInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // An owning wrapper can't be destroyed at this level: the flag is cleared and
          // MethodAccessException thrown, so base.Dispose runs only on a later Dispose.
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override uint Evaluate(CMediaProperties inputProperties) {
    uint ret = ModulePINVOKE.CSubtitleFilterInherit_Evaluate__SWIG_0(swigCPtr, CMediaProperties.getCPtr(inputProperties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint Evaluate(CSubtitleProperties inputProperties) {
    // Passing a CSubtitleProperties variable selects this overload and the __SWIG_1 entry point
    // instead of the generic one above.
    uint ret = ModulePINVOKE.CSubtitleFilterInherit_Evaluate__SWIG_1(swigCPtr, CSubtitleProperties.getCPtr(inputProperties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CUInt32Array EvaluateConflicts(CMediaProperties inputProperties) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleFilterInherit_EvaluateConflicts__SWIG_0(swigCPtr, CMediaProperties.getCPtr(inputProperties));
    // A zero return from native code becomes null, not an empty array.
    CUInt32Array ret = (cPtr == IntPtr.Zero) ? null : new CUInt32Array(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CUInt32Array EvaluateConflicts(CSubtitleProperties inputProperties) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleFilterInherit_EvaluateConflicts__SWIG_1(swigCPtr, CSubtitleProperties.getCPtr(inputProperties));
    CUInt32Array ret = (cPtr == IntPtr.Zero) ? null : new CUInt32Array(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result AddInputMedia(CMediaProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSubtitleFilterInherit_AddInputMedia__SWIG_0(swigCPtr, CMediaProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddInputMedia(CSubtitleProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSubtitleFilterInherit_AddInputMedia__SWIG_1(swigCPtr, CSubtitleProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CMediaProperties GetInputMedia(int index) {
    // Declared as CMediaProperties for the override, yet the object is built as
    // CSubtitleProperties or null; the same holds for GetOutputMedia.
    IntPtr cPtr = ModulePINVOKE.CSubtitleFilterInherit_GetInputMedia(swigCPtr, index);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CMediaProperties GetOutputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleFilterInherit_GetOutputMedia(swigCPtr, index);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result WriteSample(int index, CMediaSample inputSample) {
    // The sample is passed through CMediaSample.getCPtr here; the subtitle overload below uses
    // CSubtitleSample.getCPtr and its own entry point.
    Result ret = new Result(ModulePINVOKE.CSubtitleFilterInherit_WriteSample__SWIG_0(swigCPtr, index, CMediaSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteSample(int index, CSubtitleSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CSubtitleFilterInherit_WriteSample__SWIG_1(swigCPtr, index, CSubtitleSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result ReadSample(int index, out CMediaSample outputSample) {
    // Eight unmanaged bytes receive the native out-pointer and are zeroed first, so nothing
    // written means a null sample.
    IntPtr swig_preturn = Marshal.AllocHGlobal(8);
    HandleRef swig_preturn_ref = new HandleRef(swig_preturn, swig_preturn);
    Marshal.WriteIntPtr(swig_preturn, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSubtitleFilterInherit_ReadSample__SWIG_0(swigCPtr, index, swig_preturn_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Runs on success and on a rethrown pending exception, so the buffer is freed and
      // outputSample assigned in every case.
      IntPtr cPtr = Marshal.ReadIntPtr(swig_preturn);
      Marshal.FreeHGlobal(swig_preturn);
      if(cPtr == IntPtr.Zero) {
        outputSample = null;
      } else {
        // Here the pointer is wrapped as a plain owning CMediaSample and then passed by reference
        // to CMediaSample.AutoUpcast.
        outputSample = new CMediaSample(cPtr, true);
        CMediaSample.AutoUpcast(ref outputSample);
      }
    }
  }

  /// <summary>
  /// Chosen when the caller's out variable is typed CSubtitleSample; the buffer handling is the
  /// same, but the entry point and wrapper type differ.
  /// </summary>
  public virtual Result ReadSample(int index, out CSubtitleSample outputSample) {
    IntPtr swig_preturn = Marshal.AllocHGlobal(8);
    HandleRef swig_preturn_ref = new HandleRef(swig_preturn, swig_preturn);
    Marshal.WriteIntPtr(swig_preturn, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSubtitleFilterInherit_ReadSample__SWIG_1(swigCPtr, index, swig_preturn_ref), true);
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

}

}
