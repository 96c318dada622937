/*
 * Managed wrapper around a native result object, built either from an existing pointer or through
 * one of the ModulePINVOKE constructors. The wrapper holds two views of the same object: its own
 * pointer in swigCPtr and the upcast pointer held by Result. Dispose deletes the native object
 * only if this wrapper owns it, and then always calls the base Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultFrameSizeMismatch : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted by ResultFrameSizeMismatch_SWIGUpcast. This class
  /// keeps the unconverted pointer for its own native calls.
  /// </summary>
  public ResultFrameSizeMismatch(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultFrameSizeMismatch_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultFrameSizeMismatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultFrameSizeMismatch() {
    Dispose();
  }

  public override void Dispose() {
    // Locking the instance keeps a finalizer run and an explicit Dispose from releasing at the
    // same time.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Reached only when this wrapper owns the object. A borrowed pointer is just forgotten.
          ModulePINVOKE.delete_ResultFrameSizeMismatch(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs on every call, including when the handle here was already zero.
      base.Dispose();
    }
  }

  public ResultFrameSizeMismatch(string format, string arg1) : this(ModulePINVOKE.new_ResultFrameSizeMismatch__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFrameSizeMismatch(string format) : this(ModulePINVOKE.new_ResultFrameSizeMismatch__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The form with no arguments still creates a native object, and the wrapper owns it.
  /// </summary>
  public ResultFrameSizeMismatch() : this(ModulePINVOKE.new_ResultFrameSizeMismatch__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFrameSizeMismatch(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultFrameSizeMismatch__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFrameSizeMismatch(Result internalResult, string format) : this(ModulePINVOKE.new_ResultFrameSizeMismatch__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFrameSizeMismatch(Result internalResult) : this(ModulePINVOKE.new_ResultFrameSizeMismatch__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Initialised once from the native library.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultFrameSizeMismatch_Type_get();
}
}
