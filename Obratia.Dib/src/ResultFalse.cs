/*
 * Wraps a native result object derived directly from Result, built from an optional format string,
 * extra string and inner Result. Each public constructor creates and owns the native object, and
 * the HandleRef keeps this wrapper reachable during native calls that take it. Dispose releases
 * the object under a lock before Result's Dispose runs.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultFalse : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// With cMemoryOwn false the wrapper only refers to the native object: Dispose then drops the
  /// handle without deleting it.
  /// </summary>
  public ResultFalse(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultFalse_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultFalse obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    // Locking on the instance keeps two concurrent Dispose calls from both seeing a non-zero
    // handle and both deleting.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultFalse(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// true marks the new native object as owned by this wrapper.
  /// </summary>
  public ResultFalse() : this(ModulePINVOKE.new_ResultFalse__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFalse(string format, string arg1) : this(ModulePINVOKE.new_ResultFalse__SWIG_1(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFalse(string format) : this(ModulePINVOKE.new_ResultFalse__SWIG_2(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFalse(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultFalse__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFalse(Result internalResult, string format) : this(ModulePINVOKE.new_ResultFalse__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// If the native call leaves an exception pending, the throw happens after the wrapper already
  /// holds the returned pointer.
  /// </summary>
  public ResultFalse(Result internalResult) : this(ModulePINVOKE.new_ResultFalse__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static int Type = ModulePINVOKE.ResultFalse_Type_get();
}
}
