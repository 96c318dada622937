/*
 * Wraps one native result object; here the parameterless constructor maps to the first native
 * factory overload, while construction, pointer access and disposal otherwise follow the same
 * pattern as the other result wrappers.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class ResultOK : Result {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base gets the pointer converted for Result, while this class keeps cPtr unchanged.
    /// </summary>
    public ResultOK(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultOK_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ResultOK obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Clearing the flag before the delete leaves the object marked unowned for everything
          // that runs afterwards, including base.Dispose.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ResultOK(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates and owns a native instance with no message; any pending native exception is thrown
    /// once the wrapper is built.
    /// </summary>
    public ResultOK() : this(ModulePINVOKE.new_ResultOK__SWIG_0(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOK(string format, string arg1) : this(ModulePINVOKE.new_ResultOK__SWIG_1(format, arg1), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOK(string format) : this(ModulePINVOKE.new_ResultOK__SWIG_2(format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOK(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultOK__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOK(Result internalResult, string format) : this(ModulePINVOKE.new_ResultOK__SWIG_4(Result.getCPtr(internalResult), format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOK(Result internalResult) : this(ModulePINVOKE.new_ResultOK__SWIG_5(Result.getCPtr(internalResult)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Per-class integer code read from native code at class initialization.
    /// </summary>
    public readonly static int Type = ModulePINVOKE.ResultOK_Type_get();
  }
}
