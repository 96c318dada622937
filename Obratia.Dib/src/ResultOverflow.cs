/*
 * Wraps a native result object: a raw-pointer constructor adopts an existing instance, six others
 * create one through native factories and own it, and Dispose frees an owned instance at most
 * once. The class-level Type value comes from native code.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class ResultOverflow : Result {
    private HandleRef swigCPtr;

    /// <summary>
    /// If cMemoryOwn is false, the native object outlives this wrapper unless its owner frees it.
    /// </summary>
    public ResultOverflow(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultOverflow_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ResultOverflow obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Order matters: delete this level's native object, zero the handle, then let base.Dispose
    /// handle the Result level.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ResultOverflow(swigCPtr);
          }
          // After this, getCPtr on the disposed wrapper returns a zero handle.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Example: new ResultOverflow("fmt", "a") calls new_ResultOverflow__SWIG_0 with both strings
    /// and adopts the returned pointer with ownership.
    /// </summary>
    public ResultOverflow(string format, string arg1) : this(ModulePINVOKE.new_ResultOverflow__SWIG_0(format, arg1), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOverflow(string format) : this(ModulePINVOKE.new_ResultOverflow__SWIG_1(format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOverflow() : this(ModulePINVOKE.new_ResultOverflow__SWIG_2(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOverflow(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultOverflow__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOverflow(Result internalResult, string format) : this(ModulePINVOKE.new_ResultOverflow__SWIG_4(Result.getCPtr(internalResult), format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOverflow(Result internalResult) : this(ModulePINVOKE.new_ResultOverflow__SWIG_5(Result.getCPtr(internalResult)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public readonly static int Type = ModulePINVOKE.ResultOverflow_Type_get();
  }
}
