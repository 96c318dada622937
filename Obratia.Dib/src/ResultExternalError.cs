/*
 * Wraps a native external-error result, derived from Result, whose constructors all take an
 * integer error code plus, optionally, a format string, an extra string and an inner Result. The
 * code and the other arguments go straight to the matching native constructor. The wrapper owns
 * the returned object and rethrows any exception left pending by that call. Dispose frees the
 * owned native object and then runs Result's Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultExternalError : Result {
  private HandleRef swigCPtr;

  public ResultExternalError(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultExternalError_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultExternalError obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Only reached while the wrapper owns the object; a non-owning wrapper just drops its
          // handle below.
          ModulePINVOKE.delete_ResultExternalError(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The int error is passed unchanged; nothing on this side checks or maps it.
  /// </summary>
  public ResultExternalError(int error, string format, string arg2) : this(ModulePINVOKE.new_ResultExternalError__SWIG_0(error, format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultExternalError(int error, string format) : this(ModulePINVOKE.new_ResultExternalError__SWIG_1(error, format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultExternalError(int error) : this(ModulePINVOKE.new_ResultExternalError__SWIG_2(error), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The inner Result is unwrapped to its pointer with Result.getCPtr, so a null argument becomes a
  /// zero pointer.
  /// </summary>
  public ResultExternalError(int error, Result internalResult, string format, string arg3) : this(ModulePINVOKE.new_ResultExternalError__SWIG_3(error, Result.getCPtr(internalResult), format, arg3), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultExternalError(int error, Result internalResult, string format) : this(ModulePINVOKE.new_ResultExternalError__SWIG_4(error, Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultExternalError(int error, Result internalResult) : this(ModulePINVOKE.new_ResultExternalError__SWIG_5(error, Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from native code once, when the class is first initialized, and fixed afterwards.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultExternalError_Type_get();
}
}
