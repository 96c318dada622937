/*
 * Exposes a native result object as a managed Result subclass and controls when that object is
 * deleted. Public constructors create the object through ModulePINVOKE, take ownership, and throw
 * any exception the native side left pending. Dispose, called directly or by the finalizer,
 * deletes the object only while owned. It clears ownership first, zeroes the handle, and ends in
 * Result.Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultTifoMissingTermFrame : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the pointer after ResultTifoMissingTermFrame_SWIGUpcast.
  /// swigCPtr keeps the original pointer, and this wrapper is the HandleRef owner.
  /// </summary>
  public ResultTifoMissingTermFrame(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultTifoMissingTermFrame_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultTifoMissingTermFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultTifoMissingTermFrame() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance keeps two Dispose calls from both passing the handle check and
    // deleting the same native object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultTifoMissingTermFrame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ResultTifoMissingTermFrame(string format, string arg1) : this(ModulePINVOKE.new_ResultTifoMissingTermFrame__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultTifoMissingTermFrame(string format) : this(ModulePINVOKE.new_ResultTifoMissingTermFrame__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultTifoMissingTermFrame() : this(ModulePINVOKE.new_ResultTifoMissingTermFrame__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// internalResult reaches the native creator as its pointer via Result.getCPtr, together with the
  /// format string and arg2.
  /// </summary>
  public ResultTifoMissingTermFrame(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultTifoMissingTermFrame__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultTifoMissingTermFrame(Result internalResult, string format) : this(ModulePINVOKE.new_ResultTifoMissingTermFrame__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultTifoMissingTermFrame(Result internalResult) : this(ModulePINVOKE.new_ResultTifoMissingTermFrame__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static int Type = ModulePINVOKE.ResultTifoMissingTermFrame_Type_get();
}
}
