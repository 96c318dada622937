/*
 * Wraps one native result object in the same pattern as the other result classes: constructors
 * obtain an owned native instance, getCPtr hands its pointer to native calls, and Dispose frees
 * it.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class ResultNullPointer : Result {
    /// <summary>
    /// Reset to a zero handle on disposal; the base keeps a separate handle for the upcast pointer.
    /// </summary>
    private HandleRef swigCPtr;

    public ResultNullPointer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultNullPointer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the stored HandleRef itself, so this wrapper stays its referenced object and remains
    /// reachable for the duration of a native call.
    /// </summary>
    public static HandleRef getCPtr(ResultNullPointer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Deletion uses the pointer for this exact type rather than the base's upcast pointer.
            ModulePINVOKE.delete_ResultNullPointer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// format and arg1 go to the native factory unchanged; any formatting of them happens on the
    /// native side, not here.
    /// </summary>
    public ResultNullPointer(string format, string arg1) : this(ModulePINVOKE.new_ResultNullPointer__SWIG_0(format, arg1), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNullPointer(string format) : this(ModulePINVOKE.new_ResultNullPointer__SWIG_1(format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNullPointer() : this(ModulePINVOKE.new_ResultNullPointer__SWIG_2(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNullPointer(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultNullPointer__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNullPointer(Result internalResult, string format) : this(ModulePINVOKE.new_ResultNullPointer__SWIG_4(Result.getCPtr(internalResult), format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNullPointer(Result internalResult) : this(ModulePINVOKE.new_ResultNullPointer__SWIG_5(Result.getCPtr(internalResult)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public readonly static int Type = ModulePINVOKE.ResultNullPointer_Type_get();
  }
}
