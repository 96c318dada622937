/*
 * Wraps a native result object of one kind under Result. Its constructors build a new native
 * object from text arguments and, optionally, an inner Result, and take ownership. The pointer
 * constructor adopts an existing one with the ownership given. Dispose deletes the native object
 * only while it is owned and zeroes the handle so later calls skip it. Type holds the kind's code
 * read from native code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultCustomErrorMessage : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; the base gets the same object
  /// converted to its Result form.
  /// </summary>
  public ResultCustomErrorMessage(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultCustomErrorMessage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultCustomErrorMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultCustomErrorMessage() {
    Dispose();
  }

  /// <summary>
  /// Holds the instance lock so that the finalizer and an explicit Dispose cannot both reach the
  /// delete. The base Dispose runs last in every case.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultCustomErrorMessage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Passes both strings to the native constructor, then rethrows any exception the native side
  /// recorded.
  /// </summary>
  public ResultCustomErrorMessage(string format, string arg1) : this(ModulePINVOKE.new_ResultCustomErrorMessage__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultCustomErrorMessage(string format) : this(ModulePINVOKE.new_ResultCustomErrorMessage__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultCustomErrorMessage() : this(ModulePINVOKE.new_ResultCustomErrorMessage__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// internalResult is sent as its native pointer, and a null value becomes a zero pointer.
  /// </summary>
  public ResultCustomErrorMessage(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultCustomErrorMessage__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultCustomErrorMessage(Result internalResult, string format) : this(ModulePINVOKE.new_ResultCustomErrorMessage__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps only an inner Result, with no text arguments.
  /// </summary>
  public ResultCustomErrorMessage(Result internalResult) : this(ModulePINVOKE.new_ResultCustomErrorMessage__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fetched once from native code when the class initializes.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultCustomErrorMessage_Type_get();
}

}
