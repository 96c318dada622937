/*
 * Wraps a native result object as a Result. The base class is given the pointer after
 * ResultDurationExceeded_SWIGUpcast converts it, while swigCPtr keeps the pointer as passed in.
 * The public constructors create the native object through ModulePINVOKE, take ownership of it,
 * and rethrow any exception the native call left pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultDurationExceeded : Result {
  private HandleRef swigCPtr;

  public ResultDurationExceeded(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultDurationExceeded_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef keeps this wrapper reachable while a native call that was handed swigCPtr is still
    // running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultDurationExceeded obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultDurationExceeded() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Trace of two calls: the first sees a nonzero handle and deletes the object if owned; the
      // second finds the zero handle set below and only runs the remaining steps.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so no later call frees the object again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultDurationExceeded(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ResultDurationExceeded(string format, string arg1) : this(ModulePINVOKE.new_ResultDurationExceeded__SWIG_0(format, arg1), true) {
    // Checked once the native constructor has returned, so a native failure surfaces as an
    // exception from this constructor.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultDurationExceeded(string format) : this(ModulePINVOKE.new_ResultDurationExceeded__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultDurationExceeded() : this(ModulePINVOKE.new_ResultDurationExceeded__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultDurationExceeded(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultDurationExceeded__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultDurationExceeded(Result internalResult, string format) : this(ModulePINVOKE.new_ResultDurationExceeded__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultDurationExceeded(Result internalResult) : this(ModulePINVOKE.new_ResultDurationExceeded__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from the native library once, when the class is initialised.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultDurationExceeded_Type_get();
}
}
