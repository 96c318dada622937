/*
 * Presents a native result object as a managed Result, holding its own pointer next to the one the
 * base class keeps. Public constructors create the native object through ModulePINVOKE and own it,
 * throwing any exception the native side left pending. Disposal, explicit or from the finalizer,
 * deletes an owned native object once and then calls Result.Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultOpenCLError : Result {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of any native call that receives it, so
  /// the finalizer cannot delete the object mid-call.
  /// </summary>
  private HandleRef swigCPtr;

  public ResultOpenCLError(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultOpenCLError_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultOpenCLError obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultOpenCLError() {
    Dispose();
  }

  public override void Dispose() {
    // The lock serializes concurrent Dispose calls on the same wrapper. The handle check turns the
    // body into a no-op once the pointer has been zeroed, apart from the base call.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultOpenCLError(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ResultOpenCLError(string format, string arg1) : this(ModulePINVOKE.new_ResultOpenCLError__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultOpenCLError(string format) : this(ModulePINVOKE.new_ResultOpenCLError__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultOpenCLError() : this(ModulePINVOKE.new_ResultOpenCLError__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultOpenCLError(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultOpenCLError__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultOpenCLError(Result internalResult, string format) : this(ModulePINVOKE.new_ResultOpenCLError__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultOpenCLError(Result internalResult) : this(ModulePINVOKE.new_ResultOpenCLError__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static int Type = ModulePINVOKE.ResultOpenCLError_Type_get();
}
}
