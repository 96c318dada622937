/*
 * Wraps a native array-full result that derives directly from Result. The pointer constructor
 * passes Result the pointer from ResultArrayFull_SWIGUpcast and keeps the original for deletion.
 * Six public overloads create an owned native object, optionally with format text and an inner
 * Result.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultArrayFull : Result {
  /// <summary>
  /// The pointer as this type. Result holds the upcast form.
  /// </summary>
  private HandleRef swigCPtr;

  public ResultArrayFull(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultArrayFull_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultArrayFull obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // swigCMemOwn is already false here, so Result.Dispose only zeroes its handle. The
          // native object is deleted once, through this deleter.
          ModulePINVOKE.delete_ResultArrayFull(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even if this handle was already zero, so the Result handle is cleared as well.
      base.Dispose(disposing);
    }
  }

  public ResultArrayFull(string format, string arg1) : this(ModulePINVOKE.new_ResultArrayFull__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultArrayFull(string format) : this(ModulePINVOKE.new_ResultArrayFull__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultArrayFull() : this(ModulePINVOKE.new_ResultArrayFull__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null internalResult becomes a zero pointer through getCPtr.
  /// </summary>
  public ResultArrayFull(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultArrayFull__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultArrayFull(Result internalResult, string format) : this(ModulePINVOKE.new_ResultArrayFull__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultArrayFull(Result internalResult) : this(ModulePINVOKE.new_ResultArrayFull__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from native code during class initialization.
  /// </summary>
  new public static readonly int Type = ModulePINVOKE.ResultArrayFull_Type_get();
}

}
