/*
 * Wraps a native video filter that extends CMediaFilter, adding video-typed overloads beside the
 * overrides of the generic media methods. Each call forwards swigCPtr to a ModulePINVOKE entry
 * point, wraps any returned native pointer in an owning wrapper, and rethrows an exception the
 * native side left pending. Samples are read back through a one-pointer unmanaged slot that the
 * native call fills in. Disposal zeroes this class's handle and then lets CMediaFilter dispose its
 * own view of the same object.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CVideoFilterInherit : CMediaFilter {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its CMediaFilter part, while swigCPtr keeps the
  /// derived pointer. The two addresses can differ, so each class calls native code with its own
  /// pointer.
  /// </summary>
  public CVideoFilterInherit(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoFilterInherit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoFilterInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is the base class's field. An owned handle throws here after the flag is cleared,
  /// before base.Dispose runs. A repeat call then zeroes the handle and reaches base.Dispose with
  /// ownership already false.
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

  /// <summary>
  /// The media overload is chosen for a CMediaProperties argument even when it holds video
  /// properties, because overloads bind on the static type. Each overload reaches a different
  /// native entry point.
  /// </summary>
  public override uint Evaluate(CMediaProperties inputProperties) {
    uint ret = ModulePINVOKE.CVideoFilterInherit_Evaluate__SWIG_0(swigCPtr, CMediaProperties.getCPtr(inputProperties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint Evaluate(CVideoProperties inputProperties) {
    uint ret = ModulePINVOKE.CVideoFilterInherit_Evaluate__SWIG_1(swigCPtr, CVideoProperties.getCPtr(inputProperties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer yields null; otherwise the array wrapper owns the native array.
  /// </summary>
  public virtual CUInt32Array EvaluateConflicts(CMediaProperties inputProperties) {
    IntPtr cPtr = ModulePINVOKE.CVideoFilterInherit_EvaluateConflicts__SWIG_0(swigCPtr, CMediaProperties.getCPtr(inputProperties));
    CUInt32Array ret = (cPtr == IntPtr.Zero) ? null : new CUInt32Array(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CUInt32Array EvaluateConflicts(CVideoProperties inputProperties) {
    IntPtr cPtr = ModulePINVOKE.CVideoFilterInherit_EvaluateConflicts__SWIG_1(swigCPtr, CVideoProperties.getCPtr(inputProperties));
    CUInt32Array ret = (cPtr == IntPtr.Zero) ? null : new CUInt32Array(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result is wrapped with ownership even when a pending exception is thrown right
  /// after.
  /// </summary>
  public override Result AddInputMedia(CMediaProperties properties) {
    Result ret = new Result(ModulePINVOKE.CVideoFilterInherit_AddInputMedia__SWIG_0(swigCPtr, CMediaProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddInputMedia(CVideoProperties properties) {
    Result ret = new Result(ModulePINVOKE.CVideoFilterInherit_AddInputMedia__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is declared as CMediaProperties but is always built as a CVideoProperties wrapper,
  /// so callers may cast it; a zero pointer gives null.
  /// </summary>
  public override CMediaProperties GetInputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CVideoFilterInherit_GetInputMedia(swigCPtr, index);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CMediaProperties GetOutputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CVideoFilterInherit_GetOutputMedia(swigCPtr, index);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null sample is passed to native code as a zero handle through getCPtr.
  /// </summary>
  public override Result WriteSample(int index, CMediaSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CVideoFilterInherit_WriteSample__SWIG_0(swigCPtr, index, CMediaSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteSample(int index, CVideoSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CVideoFilterInherit_WriteSample__SWIG_1(swigCPtr, index, CVideoSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An 8-byte unmanaged slot receives the output pointer; this is wide enough for a pointer in 32-
  /// or 64-bit processes. The slot is zeroed first, so it reads back as null if the native call
  /// leaves it unset. The finally block runs on success and on a rethrown exception, so the slot is
  /// freed and outputSample is assigned either way, with ownership when the pointer is non-zero.
  /// </summary>
  public override Result ReadSample(int index, out CMediaSample outputSample) {
    IntPtr jarg2 = Marshal.AllocHGlobal(8);
    HandleRef jarg2Ref = new HandleRef(jarg2, jarg2);
    Marshal.WriteIntPtr(jarg2, IntPtr.Zero);
    try {
      {
        Result ret = new Result(ModulePINVOKE.CVideoFilterInherit_ReadSample__SWIG_0(swigCPtr, index, jarg2Ref), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }finally {
      IntPtr outPtr = Marshal.ReadIntPtr(jarg2);
      Marshal.FreeHGlobal(jarg2);
      if (outPtr == IntPtr.Zero) {
        outputSample = null;
      }
      else {
        outputSample = new CMediaSample(outPtr, true);
        CMediaSample.AutoUpcast(ref outputSample);
      }
    }
  }

  /// <summary>
  /// Uses the same slot handling as the media overload, but wraps the output directly as a
  /// CVideoSample.
  /// </summary>
  public virtual Result ReadSample(int index, out CVideoSample outputSample) {
    IntPtr jarg2 = Marshal.AllocHGlobal(8);
    HandleRef jarg2Ref = new HandleRef(jarg2, jarg2);
    Marshal.WriteIntPtr(jarg2, IntPtr.Zero);
    try {
      {
        Result ret = new Result(ModulePINVOKE.CVideoFilterInherit_ReadSample__SWIG_1(swigCPtr, index, jarg2Ref), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }finally {
      IntPtr outPtr = Marshal.ReadIntPtr(jarg2);
      Marshal.FreeHGlobal(jarg2);
      if (outPtr == IntPtr.Zero) {
        outputSample = null;
      }
      else {
        outputSample = new CVideoSample(outPtr, true);
        CVideoSample.AutoUpcast(ref outputSample);
      }
    }
  }

}

}
