/*
 * Managed wrapper around one native result object, with six native-backed constructors: none, a
 * format, a format plus one argument, and the same three with an inner Result added. Objects they
 * create are owned by the wrapper until Dispose.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class ResultNotFound : Result {
    /// <summary>
    /// Stays zeroed after Dispose, which is what stops a second Dispose from touching native
    /// memory.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Used by the public constructors below and also callable with a pointer obtained elsewhere;
    /// passing false leaves freeing to whoever owns that object.
    /// </summary>
    public ResultNotFound(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultNotFound_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ResultNotFound obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ResultNotFound(swigCPtr);
          }
          // Zeroing happens even when the object was not owned, so getCPtr returns a zero handle
          // after disposal.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public ResultNotFound(string format, string arg1) : this(ModulePINVOKE.new_ResultNotFound__SWIG_0(format, arg1), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotFound(string format) : this(ModulePINVOKE.new_ResultNotFound__SWIG_1(format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotFound() : this(ModulePINVOKE.new_ResultNotFound__SWIG_2(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotFound(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultNotFound__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotFound(Result internalResult, string format) : this(ModulePINVOKE.new_ResultNotFound__SWIG_4(Result.getCPtr(internalResult), format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotFound(Result internalResult) : this(ModulePINVOKE.new_ResultNotFound__SWIG_5(Result.getCPtr(internalResult)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public readonly static int Type = ModulePINVOKE.ResultNotFound_Type_get();
  }
}
