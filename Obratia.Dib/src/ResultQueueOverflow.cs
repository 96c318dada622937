/*
 * Wraps a native result object in a managed Result subclass whose lifetime controls the native
 * one. Public constructors create the native object through ModulePINVOKE and own it, then throw
 * any exception left pending by the native side. Dispose, also reached from the finalizer, deletes
 * an owned object at most once, zeroes the handle, and calls Result.Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultQueueOverflow : Result {
  private HandleRef swigCPtr;

  public ResultQueueOverflow(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultQueueOverflow_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// For a null argument this returns a zero handle rather than throwing, so native code receives a
  /// null pointer.
  /// </summary>
  public static HandleRef getCPtr(ResultQueueOverflow obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultQueueOverflow() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The delete call receives the HandleRef, so the wrapper stays reachable until the
          // native delete returns.
          ModulePINVOKE.delete_ResultQueueOverflow(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ResultQueueOverflow(string format, string arg1) : this(ModulePINVOKE.new_ResultQueueOverflow__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The pending-exception check follows the chained constructor, so a native-side exception is
  /// raised as a managed throw here, after the pointer has been wrapped.
  /// </summary>
  public ResultQueueOverflow(string format) : this(ModulePINVOKE.new_ResultQueueOverflow__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultQueueOverflow() : this(ModulePINVOKE.new_ResultQueueOverflow__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultQueueOverflow(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultQueueOverflow__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultQueueOverflow(Result internalResult, string format) : this(ModulePINVOKE.new_ResultQueueOverflow__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultQueueOverflow(Result internalResult) : this(ModulePINVOKE.new_ResultQueueOverflow__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static int Type = ModulePINVOKE.ResultQueueOverflow_Type_get();
}
}
