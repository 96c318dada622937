/*
 * Wraps a native invalid-operation result, derived directly from Result, behind a HandleRef.
 * Public constructors take any of a format string, one extra string and an inner Result and
 * forward them to the matching native constructor. The wrapper owns the new object and rethrows an
 * exception the native call left pending. Dispose, serialized by a lock, deletes an owned object
 * once, clears the handle and then runs Result's Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultInvalidOperation : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// Takes the pointer without copying the native object; cMemoryOwn decides whether Dispose
  /// deletes it.
  /// </summary>
  public ResultInvalidOperation(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultInvalidOperation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing on obj.swigCPtr.
  /// </summary>
  public static HandleRef getCPtr(ResultInvalidOperation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultInvalidOperation(swigCPtr);
        }
        // After this, a second Dispose finds a zero handle and skips the delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ResultInvalidOperation(string format, string arg1) : this(ModulePINVOKE.new_ResultInvalidOperation__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidOperation(string format) : this(ModulePINVOKE.new_ResultInvalidOperation__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native object is created first, then wrapped with ownership true, then checked for a
  /// pending native exception.
  /// </summary>
  public ResultInvalidOperation() : this(ModulePINVOKE.new_ResultInvalidOperation__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidOperation(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultInvalidOperation__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidOperation(Result internalResult, string format) : this(ModulePINVOKE.new_ResultInvalidOperation__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidOperation(Result internalResult) : this(ModulePINVOKE.new_ResultInvalidOperation__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from native code once, during static initialization.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultInvalidOperation_Type_get();
}
}
