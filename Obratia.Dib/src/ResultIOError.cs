/*
 * Wraps a native I/O-error result object, handing Result an upcast pointer while keeping its own
 * pointer for the type-specific native delete. Every public constructor except the raw-pointer one
 * creates the native object, takes ownership of it, and rethrows any exception the native side
 * left pending.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class ResultIOError : Result {
    /// <summary>
    /// Pointer to the native object as this exact type; the base holds its own upcast pointer for
    /// the same object.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// HandleRef keeps this wrapper reachable during native calls that receive the pointer;
    /// cMemoryOwn decides whether Dispose frees the native object.
    /// </summary>
    public ResultIOError(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultIOError_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ResultIOError obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete, so when ResultNotEmpty's Dispose chains into
            // this one with the flag already false, the same native object is not freed twice.
            swigCMemOwn = false;
            ModulePINVOKE.delete_ResultIOError(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public ResultIOError(string format, string arg1) : this(ModulePINVOKE.new_ResultIOError__SWIG_2(format, arg1), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultIOError(string format) : this(ModulePINVOKE.new_ResultIOError__SWIG_3(format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultIOError() : this(ModulePINVOKE.new_ResultIOError__SWIG_4(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// internalResult reaches the native constructor as its raw handle, alongside a format string
    /// and one argument string.
    /// </summary>
    public ResultIOError(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultIOError__SWIG_5(Result.getCPtr(internalResult), format, arg2), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultIOError(Result internalResult, string format) : this(ModulePINVOKE.new_ResultIOError__SWIG_6(Result.getCPtr(internalResult), format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultIOError(Result internalResult) : this(ModulePINVOKE.new_ResultIOError__SWIG_7(Result.getCPtr(internalResult)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public readonly static int Type = ModulePINVOKE.ResultIOError_Type_get();
  }
}
