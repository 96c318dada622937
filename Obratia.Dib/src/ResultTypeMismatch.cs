/*
 * Represents a native type-mismatch result as a direct subclass of Result. Managed callers build
 * it either from a native pointer with explicit ownership, or through six convenience constructors
 * that create the native object and own it. Each of those six turns a pending native error into a
 * thrown exception. Dispose frees owned native memory once and clears the handle, so a repeated
 * Dispose skips the delete.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultTypeMismatch : Result {
  private HandleRef swigCPtr;

  public ResultTypeMismatch(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultTypeMismatch_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultTypeMismatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Overrides the base disposal so that the native object is deleted through this type's own
  /// delete function before the base runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultTypeMismatch(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ResultTypeMismatch(string format, string arg1) : this(ModulePINVOKE.new_ResultTypeMismatch__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultTypeMismatch(string format) : this(ModulePINVOKE.new_ResultTypeMismatch__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultTypeMismatch() : this(ModulePINVOKE.new_ResultTypeMismatch__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// format and arg2 are passed as strings to the native constructor, together with the handle of
  /// internalResult.
  /// </summary>
  public ResultTypeMismatch(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultTypeMismatch__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultTypeMismatch(Result internalResult, string format) : this(ModulePINVOKE.new_ResultTypeMismatch__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultTypeMismatch(Result internalResult) : this(ModulePINVOKE.new_ResultTypeMismatch__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly int Type = ModulePINVOKE.ResultTypeMismatch_Type_get();
}
}
