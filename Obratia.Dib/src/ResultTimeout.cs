/*
 * Wraps a native timeout result; unlike the path results, it derives straight from Result rather
 * than from ResultIOError. Each constructor that builds a native object takes ownership of it and
 * then throws any exception the native code left pending. Dispose releases the native object at
 * most once, under a lock, before calling the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultTimeout : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is given the pointer after the native upcast to Result, while this class keeps cPtr
  /// as passed, so each level holds the handle its own native calls use.
  /// </summary>
  public ResultTimeout(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultTimeout_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultTimeout obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultTimeout(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ResultTimeout(string format, string arg1) : this(ModulePINVOKE.new_ResultTimeout__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultTimeout(string format) : this(ModulePINVOKE.new_ResultTimeout__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultTimeout() : this(ModulePINVOKE.new_ResultTimeout__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultTimeout(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultTimeout__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultTimeout(Result internalResult, string format) : this(ModulePINVOKE.new_ResultTimeout__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Of the overloads, this one passes no format string, only the handle of the inner result.
  /// </summary>
  public ResultTimeout(Result internalResult) : this(ModulePINVOKE.new_ResultTimeout__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Holds the native type code, fetched a single time at type initialisation rather than once per
  /// instance.
  /// </summary>
  public static readonly int Type = ModulePINVOKE.ResultTimeout_Type_get();
}
}
