/*
 * Wraps the input side of a native fan-out audio filter. It covers adding, counting, reading and
 * setting input media, Begin, writing samples and queries on input state, each forwarding this
 * level's pointer to ModulePINVOKE and rethrowing any exception the native side left pending. As
 * at the other levels, the constructor gives the base an upcast pointer and Dispose zeroes this
 * level's pointer before calling the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAudioFanOutFilterInherit : CAudioFilter {
  private HandleRef swigCPtr;

  public CAudioFanOutFilterInherit(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioFanOutFilterInherit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioFanOutFilterInherit obj) {
    if (obj != null)
      return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Owning instances throw after clearing the flag, so base.Dispose runs only when no exception is
  /// thrown, including on a repeat call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {

        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override Result AddInputMedia(CAudioProperties properties) {
    // The properties' pointer comes from getCPtr, so a null argument arrives as a zero pointer;
    // the Result is wrapped as owned.
    Result ret = new Result(ModulePINVOKE.CAudioFanOutFilterInherit_AddInputMedia(swigCPtr, CAudioProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetInputMediaCount() {
    int ret = ModulePINVOKE.CAudioFanOutFilterInherit_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CMediaProperties GetInputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CAudioFanOutFilterInherit_GetInputMedia__SWIG_0(swigCPtr, index);
    // Declared as CMediaProperties for the override but built here as CAudioProperties; a zero
    // pointer gives null.
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without an index; it calls a separate native entry from the indexed one.
  /// </summary>
  public CAudioProperties GetInputMedia() {
    IntPtr cPtr = ModulePINVOKE.CAudioFanOutFilterInherit_GetInputMedia__SWIG_1(swigCPtr);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioProperties GetInputProperties() {
    IntPtr cPtr = ModulePINVOKE.CAudioFanOutFilterInherit_GetInputProperties(swigCPtr);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetInputProperties(CAudioProperties properties) {
    // A null properties argument reaches the native side as a zero pointer through getCPtr.
    Result ret = new Result(ModulePINVOKE.CAudioFanOutFilterInherit_SetInputProperties(swigCPtr, CAudioProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAudioFanOutFilterInherit_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteSample(CAudioSample inputSample) {
    // The sample's pointer comes from getCPtr, and the caller's wrapper keeps its own handle; the
    // returned Result is owned by its new wrapper.
    Result ret = new Result(ModulePINVOKE.CAudioFanOutFilterInherit_WriteSample__SWIG_0(swigCPtr, CAudioSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Indexed override of the base WriteSample; the index goes unchanged to the native entry.
  /// </summary>
  public override Result WriteSample(int index, CAudioSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CAudioFanOutFilterInherit_WriteSample__SWIG_1(swigCPtr, index, CAudioSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsInputMediaReady() {
    bool ret = ModulePINVOKE.CAudioFanOutFilterInherit_IsInputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count comes straight from the native side after each call; nothing is cached here.
  /// </summary>
  public int GetPendingInputSampleCount() {
    int ret = ModulePINVOKE.CAudioFanOutFilterInherit_GetPendingInputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetInputFormat() {
    uint ret = ModulePINVOKE.CAudioFanOutFilterInherit_GetInputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
