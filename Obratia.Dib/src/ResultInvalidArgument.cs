/*
 * Wraps a native invalid-argument result derived directly from Result and held through a
 * HandleRef. Six public constructors pass an optional format string, an optional extra string and
 * an optional inner Result to distinct native constructors. Each takes ownership of the result and
 * converts a pending native exception into a managed throw. Dispose deletes an owned object under
 * a lock, zeroes the handle and hands over to Result's Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultInvalidArgument : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// Also wraps pointers coming back from native calls; the base gets the upcast pointer, not cPtr
  /// directly.
  /// </summary>
  public ResultInvalidArgument(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultInvalidArgument_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultInvalidArgument obj) {
    // Null maps to a zero HandleRef, giving native code a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership first leaves the flag false for the base Dispose called after the
          // delete.
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultInvalidArgument(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ResultInvalidArgument(string format, string arg1) : this(ModulePINVOKE.new_ResultInvalidArgument__SWIG_2(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidArgument(string format) : this(ModulePINVOKE.new_ResultInvalidArgument__SWIG_3(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidArgument() : this(ModulePINVOKE.new_ResultInvalidArgument__SWIG_4(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// internalResult travels as a pointer via Result.getCPtr; null becomes a zero pointer.
  /// </summary>
  public ResultInvalidArgument(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultInvalidArgument__SWIG_5(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidArgument(Result internalResult, string format) : this(ModulePINVOKE.new_ResultInvalidArgument__SWIG_6(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidArgument(Result internalResult) : this(ModulePINVOKE.new_ResultInvalidArgument__SWIG_7(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Assigned once from native code when the class is initialized.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultInvalidArgument_Type_get();
}
}
