/*
 * Wraps a native general error result, derived from Result, through a HandleRef. Its six
 * constructors differ in whether they pass a format string, an extra string argument and an inner
 * Result. Each public constructor builds the native object, claims ownership with true, and then
 * throws any exception the native call queued. Dispose releases the native object under a lock and
 * continues to Result's Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultError : Result {
  /// <summary>
  /// Holds the pointer as given to this class; the base keeps its own copy taken from the upcast
  /// call.
  /// </summary>
  private HandleRef swigCPtr;

  public ResultError(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultError_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultError obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultError(swigCPtr);
        }
        // Zeroing the handle makes a repeated Dispose skip the delete step, whether or not the
        // object was owned.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ResultError() : this(ModulePINVOKE.new_ResultError__SWIG_0(), true) {
    // The pending check runs only after the chained constructor has already wrapped the returned
    // pointer.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultError(string format, string arg1) : this(ModulePINVOKE.new_ResultError__SWIG_1(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultError(string format) : this(ModulePINVOKE.new_ResultError__SWIG_2(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultError(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultError__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultError(Result internalResult, string format) : this(ModulePINVOKE.new_ResultError__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultError(Result internalResult) : this(ModulePINVOKE.new_ResultError__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static int Type = ModulePINVOKE.ResultError_Type_get();
}
}
