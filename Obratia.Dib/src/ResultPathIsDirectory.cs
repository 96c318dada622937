/*
 * Gives managed code a handle to a native path-is-directory result, derived from ResultIOError. A
 * constructor either adopts an existing native pointer with an ownership flag chosen by the
 * caller, or asks the native module to build a new object and takes ownership of it. After each
 * native construction the pending-exception slot is checked, so a recorded failure surfaces as a
 * thrown managed exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultPathIsDirectory : ResultIOError {
  private HandleRef swigCPtr;

  public ResultPathIsDirectory(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultPathIsDirectory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a HandleRef around IntPtr.Zero instead of throwing, so the result can
  /// be passed straight to native calls.
  /// </summary>
  public static HandleRef getCPtr(ResultPathIsDirectory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultPathIsDirectory(swigCPtr);
        }
        // Zeroing the handle even when the object was not owned makes any later Dispose call skip
        // the whole delete branch.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ResultPathIsDirectory(string format, string arg1) : this(ModulePINVOKE.new_ResultPathIsDirectory__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathIsDirectory(string format) : this(ModulePINVOKE.new_ResultPathIsDirectory__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathIsDirectory() : this(ModulePINVOKE.new_ResultPathIsDirectory__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathIsDirectory(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultPathIsDirectory__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathIsDirectory(Result internalResult, string format) : this(ModulePINVOKE.new_ResultPathIsDirectory__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathIsDirectory(Result internalResult) : this(ModulePINVOKE.new_ResultPathIsDirectory__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from the native module once, when the class is first initialised, and fixed after that.
  /// </summary>
  public static readonly int Type = ModulePINVOKE.ResultPathIsDirectory_Type_get();
}
}
