/*
 * Binds a native result object to a managed class deriving from Result, with this level adding its
 * own pointer, destructor call and type code. Public constructors forward strings and an optional
 * inner Result to matching native factories, while the raw-pointer constructor adopts an existing
 * object.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class ResultNotImplemented : Result {
    private HandleRef swigCPtr;

    public ResultNotImplemented(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultNotImplemented_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Static so that a null reference is handled: it returns a zero handle instead of
    /// dereferencing obj.
    /// </summary>
    public static HandleRef getCPtr(ResultNotImplemented obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        // Nonzero means not yet disposed; the first Dispose zeroes it, so later calls skip
        // straight to base.Dispose.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ResultNotImplemented(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs inside the lock and after this level's cleanup, so the base releases its part only
        // once the derived native delete is done.
        base.Dispose(disposing);
      }
    }

    public ResultNotImplemented(string format, string arg1) : this(ModulePINVOKE.new_ResultNotImplemented__SWIG_0(format, arg1), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotImplemented(string format) : this(ModulePINVOKE.new_ResultNotImplemented__SWIG_1(format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotImplemented() : this(ModulePINVOKE.new_ResultNotImplemented__SWIG_2(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Example: new ResultNotImplemented(inner, "x", "y") passes inner's handle, "x" and "y" to
    /// new_ResultNotImplemented__SWIG_3 and owns what it returns.
    /// </summary>
    public ResultNotImplemented(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultNotImplemented__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotImplemented(Result internalResult, string format) : this(ModulePINVOKE.new_ResultNotImplemented__SWIG_4(Result.getCPtr(internalResult), format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotImplemented(Result internalResult) : this(ModulePINVOKE.new_ResultNotImplemented__SWIG_5(Result.getCPtr(internalResult)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public readonly static int Type = ModulePINVOKE.ResultNotImplemented_Type_get();
  }
}
