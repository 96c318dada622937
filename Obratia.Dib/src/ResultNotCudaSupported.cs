/*
 * Gives managed code a Result subclass backed by a native object created through ModulePINVOKE.
 * Every public constructor creates the native object, takes ownership of it, and turns a pending
 * native exception into a managed throw. Dispose deletes the native object once, and only if
 * owned. The finalizer calls Dispose, and Dispose then passes control on to Result.Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultNotCudaSupported : Result {
  private HandleRef swigCPtr;

  public ResultNotCudaSupported(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultNotCudaSupported_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle instead of throwing, so the native call receives a null
  /// pointer.
  /// </summary>
  public static HandleRef getCPtr(ResultNotCudaSupported obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultNotCudaSupported() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultNotCudaSupported(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ResultNotCudaSupported(string format, string arg1) : this(ModulePINVOKE.new_ResultNotCudaSupported__SWIG_0(format, arg1), true) {
    // The pending-exception check runs only after the chained constructor has already wrapped the
    // returned pointer with ownership set.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultNotCudaSupported(string format) : this(ModulePINVOKE.new_ResultNotCudaSupported__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultNotCudaSupported() : this(ModulePINVOKE.new_ResultNotCudaSupported__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultNotCudaSupported(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultNotCudaSupported__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultNotCudaSupported(Result internalResult, string format) : this(ModulePINVOKE.new_ResultNotCudaSupported__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultNotCudaSupported(Result internalResult) : this(ModulePINVOKE.new_ResultNotCudaSupported__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from the native side when the class is first initialized, and shared by every
  /// instance.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultNotCudaSupported_Type_get();
}
}
