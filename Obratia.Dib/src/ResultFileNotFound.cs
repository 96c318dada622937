/*
 * Wraps a native file-not-found result, a ResultIOError kind, in a HandleRef-holding object. Each
 * public constructor forwards an optional format, an optional extra string and an optional inner
 * Result to a native constructor, owns what comes back and checks for a pending native exception
 * before returning. Dispose deletes an owned native object exactly once under a lock and then
 * passes control to ResultIOError's Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultFileNotFound : ResultIOError {
  private HandleRef swigCPtr;

  /// <summary>
  /// Two handles exist for one object: this class's swigCPtr and the upcast pointer held by the
  /// base.
  /// </summary>
  public ResultFileNotFound(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultFileNotFound_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Callers pass the returned HandleRef to native functions; null yields IntPtr.Zero rather than
  /// an exception here.
  /// </summary>
  public static HandleRef getCPtr(ResultFileNotFound obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Ownership is dropped before the delete, so the base sees it as already cleared when it
          // runs.
          ModulePINVOKE.delete_ResultFileNotFound(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ResultFileNotFound(string format, string arg1) : this(ModulePINVOKE.new_ResultFileNotFound__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFileNotFound(string format) : this(ModulePINVOKE.new_ResultFileNotFound__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFileNotFound() : this(ModulePINVOKE.new_ResultFileNotFound__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Arguments go to the native constructor as given; no managed validation of format or arg2
  /// happens here.
  /// </summary>
  public ResultFileNotFound(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultFileNotFound__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFileNotFound(Result internalResult, string format) : this(ModulePINVOKE.new_ResultFileNotFound__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFileNotFound(Result internalResult) : this(ModulePINVOKE.new_ResultFileNotFound__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static int Type = ModulePINVOKE.ResultFileNotFound_Type_get();
}
}
