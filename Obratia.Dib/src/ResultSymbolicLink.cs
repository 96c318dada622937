/*
 * Binds a native symbolic-link result to managed code as a ResultIOError subclass. The class keeps
 * a HandleRef to its own native pointer while the base holds the upcast one, and both are set up
 * in the pointer-taking constructor that every other constructor chains to. Construction checks
 * for an exception pending from the native side, and disposal frees the native object only if this
 * wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultSymbolicLink : ResultIOError {
  private HandleRef swigCPtr;

  public ResultSymbolicLink(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultSymbolicLink_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers get the native handle of a wrapper that may be null, without a null check of
  /// their own.
  /// </summary>
  public static HandleRef getCPtr(ResultSymbolicLink obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultSymbolicLink(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called inside the lock after this class has released its pointer, so the base cleans up
      // its own state second.
      base.Dispose(disposing);
    }
  }

  public ResultSymbolicLink(string format, string arg1) : this(ModulePINVOKE.new_ResultSymbolicLink__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultSymbolicLink(string format) : this(ModulePINVOKE.new_ResultSymbolicLink__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultSymbolicLink() : this(ModulePINVOKE.new_ResultSymbolicLink__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultSymbolicLink(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultSymbolicLink__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultSymbolicLink(Result internalResult, string format) : this(ModulePINVOKE.new_ResultSymbolicLink__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultSymbolicLink(Result internalResult) : this(ModulePINVOKE.new_ResultSymbolicLink__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly int Type = ModulePINVOKE.ResultSymbolicLink_Type_get();
}
}
