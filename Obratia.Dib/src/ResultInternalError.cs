/*
 * Wraps a native result object that carries an integer error code. Each constructor passes that
 * code, plus optionally a format string and an argument, to ModulePINVOKE. GetInternalError reads
 * the code back through swigCPtr. Release follows the usual path: Dispose deletes the object if
 * owned, zeroes the handle, and calls Result.Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultInternalError : Result {
  private HandleRef swigCPtr;

  public ResultInternalError(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultInternalError_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultInternalError obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultInternalError() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultInternalError(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// error is handed to the native constructor as a plain int.
  /// </summary>
  public ResultInternalError(int error, string format, string arg2) : this(ModulePINVOKE.new_ResultInternalError__SWIG_0(error, format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInternalError(int error, string format) : this(ModulePINVOKE.new_ResultInternalError__SWIG_1(error, format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInternalError(int error) : this(ModulePINVOKE.new_ResultInternalError__SWIG_2(error), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetInternalError() {
    // Reads through swigCPtr. After Dispose that handle is zero, and the native call receives a
    // null pointer.
    int ret = ModulePINVOKE.ResultInternalError_GetInternalError(swigCPtr);
    // Checked before returning, so when the native side flagged a failure, ret is never returned.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from the native library once, at class initialisation.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultInternalError_Type_get();
}
}
