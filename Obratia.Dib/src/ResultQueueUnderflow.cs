/*
 * Presents a native result object as a managed Result and ties its deletion to this wrapper. Each
 * public constructor calls a native creator, owns the returned object, and rethrows any pending
 * native exception. Dispose serves both explicit calls and the finalizer. It deletes an owned
 * object once, clears the handle, and always passes on to Result.Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultQueueUnderflow : Result {
  /// <summary>
  /// Holds the pointer exactly as passed to the constructor, separate from the pointer the Result
  /// base holds. Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;

  public ResultQueueUnderflow(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultQueueUnderflow_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultQueueUnderflow obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultQueueUnderflow() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultQueueUnderflow(swigCPtr);
        }
        // Resetting to a zero handle drops the reference to this wrapper and makes any later
        // Dispose skip the delete block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ResultQueueUnderflow(string format, string arg1) : this(ModulePINVOKE.new_ResultQueueUnderflow__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultQueueUnderflow(string format) : this(ModulePINVOKE.new_ResultQueueUnderflow__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultQueueUnderflow() : this(ModulePINVOKE.new_ResultQueueUnderflow__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultQueueUnderflow(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultQueueUnderflow__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultQueueUnderflow(Result internalResult, string format) : this(ModulePINVOKE.new_ResultQueueUnderflow__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultQueueUnderflow(Result internalResult) : this(ModulePINVOKE.new_ResultQueueUnderflow__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from the native side when the class is initialized, and shared by all instances.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultQueueUnderflow_Type_get();
}
}
