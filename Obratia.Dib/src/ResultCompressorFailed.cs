/*
 * Wraps a native result object of one kind, with Result as its base. Each constructor that takes
 * strings or an inner Result creates a new native object that the wrapper owns. The pointer
 * constructor adopts an existing object with the ownership passed in. Dispose deletes the object
 * only while owned, and Type gives the kind's code read from native code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultCompressorFailed : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the Result-typed conversion of cPtr, while swigCPtr keeps the pointer this
  /// class deletes.
  /// </summary>
  public ResultCompressorFailed(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultCompressorFailed_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultCompressorFailed obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultCompressorFailed() {
    Dispose();
  }

  /// <summary>
  /// The lock on the instance serializes finalizer and explicit calls. Clearing the owned flag
  /// first means the native delete runs at most once.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultCompressorFailed(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Both strings are marshalled to native code. Any exception the native side recorded is rethrown
  /// once construction returns.
  /// </summary>
  public ResultCompressorFailed(string format, string arg1) : this(ModulePINVOKE.new_ResultCompressorFailed__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultCompressorFailed(string format) : this(ModulePINVOKE.new_ResultCompressorFailed__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates the native object with no arguments and owns it.
  /// </summary>
  public ResultCompressorFailed() : this(ModulePINVOKE.new_ResultCompressorFailed__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The inner Result is passed by native pointer only, so a null argument becomes a zero pointer.
  /// </summary>
  public ResultCompressorFailed(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultCompressorFailed__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultCompressorFailed(Result internalResult, string format) : this(ModulePINVOKE.new_ResultCompressorFailed__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultCompressorFailed(Result internalResult) : this(ModulePINVOKE.new_ResultCompressorFailed__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from native code during class initialization.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultCompressorFailed_Type_get();
}

}
