/*
 * Wraps a native result object one level below ResultIOError, so construction and disposal pass
 * through two wrappers before reaching Result. The raw pointer is upcast here for ResultIOError,
 * which upcasts it again for Result, and each level stores the pointer it was given.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class ResultNotEmpty : ResultIOError {
    private HandleRef swigCPtr;

    /// <summary>
    /// Chain: cPtr goes through ResultNotEmpty_SWIGUpcast into ResultIOError's constructor, which
    /// passes ResultIOError_SWIGUpcast of that result on to Result.
    /// </summary>
    public ResultNotEmpty(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultNotEmpty_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ResultNotEmpty obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // With the shared flag now false, the following ResultIOError.Dispose finds its own
            // handle nonzero but skips delete_ResultIOError, then zeroes that handle and continues
            // to Result.
            swigCMemOwn = false;
            ModulePINVOKE.delete_ResultNotEmpty(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public ResultNotEmpty(string format, string arg1) : this(ModulePINVOKE.new_ResultNotEmpty__SWIG_0(format, arg1), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotEmpty(string format) : this(ModulePINVOKE.new_ResultNotEmpty__SWIG_1(format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotEmpty() : this(ModulePINVOKE.new_ResultNotEmpty__SWIG_2(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The pending-exception check runs only after the whole wrapper chain is built, so a native
    /// failure surfaces as an exception thrown from this constructor.
    /// </summary>
    public ResultNotEmpty(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultNotEmpty__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotEmpty(Result internalResult, string format) : this(ModulePINVOKE.new_ResultNotEmpty__SWIG_4(Result.getCPtr(internalResult), format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotEmpty(Result internalResult) : this(ModulePINVOKE.new_ResultNotEmpty__SWIG_5(Result.getCPtr(internalResult)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public readonly static int Type = ModulePINVOKE.ResultNotEmpty_Type_get();
  }
}
