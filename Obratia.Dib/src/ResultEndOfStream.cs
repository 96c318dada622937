/*
 * Wraps a native end-of-stream result object, a ResultIOError kind, behind a HandleRef. Public
 * constructors call the matching native constructor with an optional format string, an optional
 * extra string and an optional inner Result. They take ownership of the returned pointer, then
 * rethrow any exception the native side left pending. Dispose frees the native object when owned
 * and then hands off to the ResultIOError chain.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultEndOfStream : ResultIOError {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the result of the upcast call, while this class keeps cPtr unchanged
  /// for its own native calls.
  /// </summary>
  public ResultEndOfStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultEndOfStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultEndOfStream obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of this
    // line throwing on obj.swigCPtr.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete call, so the base Dispose that follows sees this
        // object as not owned.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultEndOfStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ResultEndOfStream(string format, string arg1) : this(ModulePINVOKE.new_ResultEndOfStream__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultEndOfStream(string format) : this(ModulePINVOKE.new_ResultEndOfStream__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultEndOfStream() : this(ModulePINVOKE.new_ResultEndOfStream__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The inner Result is passed by its pointer through Result.getCPtr, so a null inner Result sends
  /// a zero pointer.
  /// </summary>
  public ResultEndOfStream(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultEndOfStream__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultEndOfStream(Result internalResult, string format) : this(ModulePINVOKE.new_ResultEndOfStream__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultEndOfStream(Result internalResult) : this(ModulePINVOKE.new_ResultEndOfStream__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static int Type = ModulePINVOKE.ResultEndOfStream_Type_get();
}
}
