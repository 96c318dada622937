/*
 * Wraps a native application-error result that derives directly from Result. Every public
 * constructor takes an int error code. Some constructors also take a format, a further string, and
 * an inner Result, each of which is passed to a matching native constructor with ownership true.
 * The pointer constructor hands the upcast pointer to Result and keeps the derived pointer for
 * this type's own deleter.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultApplicationError : Result {
  /// <summary>
  /// The derived-type pointer, separate from the upcast pointer stored in Result.
  /// </summary>
  private HandleRef swigCPtr;

  public ResultApplicationError(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultApplicationError_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultApplicationError obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Because swigCMemOwn is set to false first, Result.Dispose then only zeroes its own
          // handle, so the native object is deleted once, through this type's deleter.
          ModulePINVOKE.delete_ResultApplicationError(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when this handle was already zero, so the base handle is always cleared too.
      base.Dispose(disposing);
    }
  }

  public ResultApplicationError(int error, string format, string arg2) : this(ModulePINVOKE.new_ResultApplicationError__SWIG_0(error, format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultApplicationError(int error, string format) : this(ModulePINVOKE.new_ResultApplicationError__SWIG_1(error, format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultApplicationError(int error) : this(ModulePINVOKE.new_ResultApplicationError__SWIG_2(error), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// internalResult is passed only as a pointer, and null becomes a zero pointer through getCPtr.
  /// </summary>
  public ResultApplicationError(int error, Result internalResult, string format, string arg3) : this(ModulePINVOKE.new_ResultApplicationError__SWIG_3(error, Result.getCPtr(internalResult), format, arg3), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultApplicationError(int error, Result internalResult, string format) : this(ModulePINVOKE.new_ResultApplicationError__SWIG_4(error, Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultApplicationError(int error, Result internalResult) : this(ModulePINVOKE.new_ResultApplicationError__SWIG_5(error, Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fetched once from native code during class initialization.
  /// </summary>
  new public static readonly int Type = ModulePINVOKE.ResultApplicationError_Type_get();
}

}
