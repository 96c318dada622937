/*
 * Exposes a native read-only result through a ResultIOError subclass that tracks its own native
 * pointer. Objects come either from an existing pointer, whose ownership the caller states, or
 * from one of six native factory overloads that hand back an owned object. Disposal deletes an
 * owned native object at most once and then continues into the base class's Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultReadOnly : ResultIOError {
  private HandleRef swigCPtr;

  /// <summary>
  /// Example: passing false for cMemoryOwn leaves the native object alive when this wrapper is
  /// disposed, and only the handle is cleared.
  /// </summary>
  public ResultReadOnly(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultReadOnly_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultReadOnly obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultReadOnly(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native call may record an error instead of returning normally. The check after
  /// construction turns that record into a thrown managed exception.
  /// </summary>
  public ResultReadOnly(string format, string arg1) : this(ModulePINVOKE.new_ResultReadOnly__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultReadOnly(string format) : this(ModulePINVOKE.new_ResultReadOnly__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultReadOnly() : this(ModulePINVOKE.new_ResultReadOnly__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultReadOnly(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultReadOnly__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultReadOnly(Result internalResult, string format) : this(ModulePINVOKE.new_ResultReadOnly__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultReadOnly(Result internalResult) : this(ModulePINVOKE.new_ResultReadOnly__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly int Type = ModulePINVOKE.ResultReadOnly_Type_get();
}
}
