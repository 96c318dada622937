/*
 * Wraps a native index-out-of-range result, derived directly from Result, through a HandleRef.
 * Public constructors accept combinations of a format string, one extra string and an inner
 * Result, each forwarded to its own native constructor. The wrapper owns the new object and
 * rethrows any exception the native call left pending. Dispose releases an owned object once under
 * a lock, clears the handle and then continues to Result's Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultIndexOutOfRange : Result {
  /// <summary>
  /// Pointer kept as passed in; the base holds its own upcast copy of it.
  /// </summary>
  private HandleRef swigCPtr;

  public ResultIndexOutOfRange(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultIndexOutOfRange_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultIndexOutOfRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    // The lock makes the check-delete-clear sequence atomic with respect to other Dispose calls on
    // this instance.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultIndexOutOfRange(swigCPtr);
        }
        // A zeroed handle makes any later Dispose skip straight to the base call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The pending-exception check runs after the chained constructor, so the wrapper already holds
  /// the returned pointer if it throws.
  /// </summary>
  public ResultIndexOutOfRange(string format, string arg1) : this(ModulePINVOKE.new_ResultIndexOutOfRange__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultIndexOutOfRange(string format) : this(ModulePINVOKE.new_ResultIndexOutOfRange__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultIndexOutOfRange() : this(ModulePINVOKE.new_ResultIndexOutOfRange__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultIndexOutOfRange(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultIndexOutOfRange__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultIndexOutOfRange(Result internalResult, string format) : this(ModulePINVOKE.new_ResultIndexOutOfRange__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultIndexOutOfRange(Result internalResult) : this(ModulePINVOKE.new_ResultIndexOutOfRange__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static int Type = ModulePINVOKE.ResultIndexOutOfRange_Type_get();
}
}
