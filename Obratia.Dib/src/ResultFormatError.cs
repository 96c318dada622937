/*
 * Wraps a native format-error result derived directly from Result. Six public constructors map
 * onto six native constructors, chosen by which of format string, extra string and inner Result
 * the caller supplies. Each chains to the pointer-taking constructor with ownership true, then
 * rethrows any pending native exception. Dispose, guarded by a lock, deletes an owned object,
 * zeroes the handle and calls Result's Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultFormatError : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// Also wraps pointers handed back from native code; the base receives the upcast value.
  /// </summary>
  public ResultFormatError(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultFormatError_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero HandleRef for null so the native side gets a null pointer.
  /// </summary>
  public static HandleRef getCPtr(ResultFormatError obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // When this wrapper does not own the object, only the handle is cleared and the native
        // object stays alive.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultFormatError(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ResultFormatError(string format, string arg1) : this(ModulePINVOKE.new_ResultFormatError__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFormatError(string format) : this(ModulePINVOKE.new_ResultFormatError__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFormatError() : this(ModulePINVOKE.new_ResultFormatError__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The inner Result is passed as a pointer via Result.getCPtr; a null one becomes a zero pointer.
  /// </summary>
  public ResultFormatError(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultFormatError__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFormatError(Result internalResult, string format) : this(ModulePINVOKE.new_ResultFormatError__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFormatError(Result internalResult) : this(ModulePINVOKE.new_ResultFormatError__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Set once from native code during static initialization.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultFormatError_Type_get();
}
}
