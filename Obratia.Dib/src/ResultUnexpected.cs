/*
 * Wraps a native unexpected-result object, derived directly from Result, for use from managed
 * code. A constructor either wraps a pointer it is given, or creates a fresh native object through
 * one of six factory calls and takes ownership of it. Those six check for a pending native
 * exception after the wrapper exists. Dispose locks the wrapper, deletes the native object when
 * owned, resets the handle and defers to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultUnexpected : Result {
  private HandleRef swigCPtr;

  public ResultUnexpected(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultUnexpected_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultUnexpected obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Wrappers created with cMemoryOwn false skip the delete and only drop their handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultUnexpected(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ResultUnexpected(string format, string arg1) : this(ModulePINVOKE.new_ResultUnexpected__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultUnexpected(string format) : this(ModulePINVOKE.new_ResultUnexpected__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// With no arguments the parameterless native constructor is used, and the result is still owned
  /// and checked for a pending exception.
  /// </summary>
  public ResultUnexpected() : this(ModulePINVOKE.new_ResultUnexpected__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultUnexpected(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultUnexpected__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultUnexpected(Result internalResult, string format) : this(ModulePINVOKE.new_ResultUnexpected__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultUnexpected(Result internalResult) : this(ModulePINVOKE.new_ResultUnexpected__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly int Type = ModulePINVOKE.ResultUnexpected_Type_get();
}
}
