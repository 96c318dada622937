/*
 * Managed wrapper for a native result object that derives from Result. Each public constructor
 * asks ModulePINVOKE for a new native object, which the wrapper then owns, and throws if the
 * native side left an exception pending. Releasing goes through Dispose, both when called directly
 * and from the finalizer, and ends in Result.Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultExpectedEndOfStream : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to Result unchanged. The public constructors always pass true because they
  /// created the object themselves.
  /// </summary>
  public ResultExpectedEndOfStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultExpectedEndOfStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultExpectedEndOfStream obj) {
    // A null argument gives a zero handle, which reaches native code as a null pointer instead of
    // throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultExpectedEndOfStream() {
    // The finalizer reuses Dispose, so the release logic lives in one place.
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultExpectedEndOfStream(swigCPtr);
        }
        // The handle is zeroed even when the object was not owned, so later Dispose calls skip the
        // native release.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ResultExpectedEndOfStream(string format, string arg1) : this(ModulePINVOKE.new_ResultExpectedEndOfStream__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultExpectedEndOfStream(string format) : this(ModulePINVOKE.new_ResultExpectedEndOfStream__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultExpectedEndOfStream() : this(ModulePINVOKE.new_ResultExpectedEndOfStream__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// internalResult is passed only as a handle. A null internalResult becomes a zero pointer
  /// through Result.getCPtr.
  /// </summary>
  public ResultExpectedEndOfStream(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultExpectedEndOfStream__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultExpectedEndOfStream(Result internalResult, string format) : this(ModulePINVOKE.new_ResultExpectedEndOfStream__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultExpectedEndOfStream(Result internalResult) : this(ModulePINVOKE.new_ResultExpectedEndOfStream__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fetched from the native library during class initialisation and fixed afterwards.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultExpectedEndOfStream_Type_get();
}
}
