/*
 * Wraps a native result object as a Result subclass. Public constructors create it through
 * ModulePINVOKE, with an optional inner Result, a format and one argument, and own what they
 * create. Each construction ends by rethrowing any pending native exception. Dispose, whether
 * called directly or by the finalizer, releases the native object once and then calls
 * Result.Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultInvalidProfile : Result {
  private HandleRef swigCPtr;

  public ResultInvalidProfile(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultInvalidProfile_SWIGUpcast(cPtr), cMemoryOwn) {
    // With HandleRef, this wrapper stays alive while a native call is using the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultInvalidProfile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultInvalidProfile() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Runs only while this wrapper still owns the object, and the flag is cleared just
          // before it.
          ModulePINVOKE.delete_ResultInvalidProfile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After this call the collector no longer finalizes the object, so the release above is not
      // repeated.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ResultInvalidProfile(string format, string arg1) : this(ModulePINVOKE.new_ResultInvalidProfile__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidProfile(string format) : this(ModulePINVOKE.new_ResultInvalidProfile__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Even with no arguments, a native object is created and owned.
  /// </summary>
  public ResultInvalidProfile() : this(ModulePINVOKE.new_ResultInvalidProfile__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidProfile(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultInvalidProfile__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidProfile(Result internalResult, string format) : this(ModulePINVOKE.new_ResultInvalidProfile__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidProfile(Result internalResult) : this(ModulePINVOKE.new_ResultInvalidProfile__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Taken from the native library once, at class initialisation.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultInvalidProfile_Type_get();
}
}
