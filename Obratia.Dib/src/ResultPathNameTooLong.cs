/*
 * Represents a native path-name-too-long result on the managed side as a ResultIOError. The public
 * constructors mirror native overloads: a format string with or without one argument, an empty
 * result, or the format forms wrapped around an inner Result passed by its native handle. Every
 * instance built this way is owned by its wrapper, so disposing it deletes the native object.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultPathNameTooLong : ResultIOError {
  private HandleRef swigCPtr;

  public ResultPathNameTooLong(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultPathNameTooLong_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultPathNameTooLong obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes. The flag is cleared before the delete call, so no later
        // path through this object tries to free the same pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultPathNameTooLong(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The this(...) chain runs first, so the wrapper already owns the native object when the
  /// pending-exception check below may throw.
  /// </summary>
  public ResultPathNameTooLong(string format, string arg1) : this(ModulePINVOKE.new_ResultPathNameTooLong__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathNameTooLong(string format) : this(ModulePINVOKE.new_ResultPathNameTooLong__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathNameTooLong() : this(ModulePINVOKE.new_ResultPathNameTooLong__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// internalResult is turned into its native handle with Result.getCPtr, so the native side
  /// receives the inner result by pointer.
  /// </summary>
  public ResultPathNameTooLong(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultPathNameTooLong__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathNameTooLong(Result internalResult, string format) : this(ModulePINVOKE.new_ResultPathNameTooLong__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathNameTooLong(Result internalResult) : this(ModulePINVOKE.new_ResultPathNameTooLong__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly int Type = ModulePINVOKE.ResultPathNameTooLong_Type_get();
}
}
