/*
 * Wraps a native data-invalid result that derives directly from Result. The pointer constructor
 * hands Result the pointer from ResultDataInvalid_SWIGUpcast and keeps the original here. Six
 * public overloads create a native object owned by the new wrapper, optionally with format text
 * and an inner Result.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultDataInvalid : Result {
  /// <summary>
  /// The pointer as this type. Result keeps the upcast form.
  /// </summary>
  private HandleRef swigCPtr;

  public ResultDataInvalid(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultDataInvalid_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultDataInvalid obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The flag is false from here on, so Result.Dispose only zeroes its handle and the
          // native object is deleted exactly once.
          ModulePINVOKE.delete_ResultDataInvalid(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached on every call, so the Result handle is always cleared.
      base.Dispose(disposing);
    }
  }

  public ResultDataInvalid(string format, string arg1) : this(ModulePINVOKE.new_ResultDataInvalid__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultDataInvalid(string format) : this(ModulePINVOKE.new_ResultDataInvalid__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultDataInvalid() : this(ModulePINVOKE.new_ResultDataInvalid__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getCPtr sends a null internalResult to native code as a zero pointer.
  /// </summary>
  public ResultDataInvalid(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultDataInvalid__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultDataInvalid(Result internalResult, string format) : this(ModulePINVOKE.new_ResultDataInvalid__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultDataInvalid(Result internalResult) : this(ModulePINVOKE.new_ResultDataInvalid__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from native code during class initialization.
  /// </summary>
  new public static readonly int Type = ModulePINVOKE.ResultDataInvalid_Type_get();
}

}
