/*
 * Wraps a native result object of a single kind under Result. Six constructors create it natively
 * from strings and an optional inner Result, and the wrapper owns each one. A seventh adopts an
 * existing pointer with caller-chosen ownership. Dispose deletes the native object at most once,
 * and Type exposes the kind's code as read from native code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultBitrateOutOfRange : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// Adopts an existing native pointer. The base receives its Result-typed form, and cMemoryOwn
  /// says whether this wrapper deletes it.
  /// </summary>
  public ResultBitrateOutOfRange(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultBitrateOutOfRange_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero pointer, so passing a null wrapper to a native call sends a null object.
  /// </summary>
  public static HandleRef getCPtr(ResultBitrateOutOfRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultBitrateOutOfRange() {
    Dispose();
  }

  /// <summary>
  /// Runs under the instance lock. Resetting swigCMemOwn before the delete and zeroing the handle
  /// after it keep repeat calls from deleting twice.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultBitrateOutOfRange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The strings go to the native constructor. If it recorded an exception, it is rethrown after
  /// the wrapper has been built.
  /// </summary>
  public ResultBitrateOutOfRange(string format, string arg1) : this(ModulePINVOKE.new_ResultBitrateOutOfRange__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBitrateOutOfRange(string format) : this(ModulePINVOKE.new_ResultBitrateOutOfRange__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBitrateOutOfRange() : this(ModulePINVOKE.new_ResultBitrateOutOfRange__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// internalResult travels only as its native pointer, and a null value becomes a zero pointer.
  /// </summary>
  public ResultBitrateOutOfRange(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultBitrateOutOfRange__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBitrateOutOfRange(Result internalResult, string format) : this(ModulePINVOKE.new_ResultBitrateOutOfRange__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBitrateOutOfRange(Result internalResult) : this(ModulePINVOKE.new_ResultBitrateOutOfRange__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Set once from native code when the class is first initialized.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultBitrateOutOfRange_Type_get();
}

}
