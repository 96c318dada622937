/*
 * Wraps a native file-exists result, a ResultIOError kind, buildable from nothing, a format
 * string, or a format plus one string argument, each with or without an inner Result. Construction
 * goes through the native constructor, takes ownership and turns pending native exceptions into
 * managed throws. Dispose deletes only an owned object and then defers to ResultIOError.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultFileExists : ResultIOError {
  private HandleRef swigCPtr;

  /// <summary>
  /// Also usable for pointers received from native calls; the base gets the upcast value rather
  /// than cPtr itself.
  /// </summary>
  public ResultFileExists(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultFileExists_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultFileExists obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultFileExists(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose runs inside the same lock, after this class has cleared its own handle.
      base.Dispose(disposing);
    }
  }

  public ResultFileExists(string format, string arg1) : this(ModulePINVOKE.new_ResultFileExists__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFileExists(string format) : this(ModulePINVOKE.new_ResultFileExists__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFileExists() : this(ModulePINVOKE.new_ResultFileExists__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getCPtr returns a zero handle for a null internalResult, so that case reaches the native
  /// constructor as a null pointer.
  /// </summary>
  public ResultFileExists(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultFileExists__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFileExists(Result internalResult, string format) : this(ModulePINVOKE.new_ResultFileExists__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultFileExists(Result internalResult) : this(ModulePINVOKE.new_ResultFileExists__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fetched from native code once during class initialization.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultFileExists_Type_get();
}
}
