/*
 * Managed wrapper over a native result object, registered with Result through an upcast pointer so
 * the base addresses the same object. Native factories build it, Dispose frees it if owned, and
 * Type exposes a per-class integer read from native code.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class ResultNotAccepting : Result {
    private HandleRef swigCPtr;

    public ResultNotAccepting(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultNotAccepting_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null yields a zero handle instead of throwing, so a null argument arrives in native code as
    /// a null pointer.
    /// </summary>
    public static HandleRef getCPtr(ResultNotAccepting obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // The lock serializes Dispose on one wrapper, so two threads cannot both see a nonzero
      // handle and delete twice.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ResultNotAccepting(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The new native object is owned by this wrapper (true is passed), so Dispose will delete it.
    /// </summary>
    public ResultNotAccepting(string format, string arg1) : this(ModulePINVOKE.new_ResultNotAccepting__SWIG_0(format, arg1), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotAccepting(string format) : this(ModulePINVOKE.new_ResultNotAccepting__SWIG_1(format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotAccepting() : this(ModulePINVOKE.new_ResultNotAccepting__SWIG_2(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotAccepting(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultNotAccepting__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotAccepting(Result internalResult, string format) : this(ModulePINVOKE.new_ResultNotAccepting__SWIG_4(Result.getCPtr(internalResult), format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotAccepting(Result internalResult) : this(ModulePINVOKE.new_ResultNotAccepting__SWIG_5(Result.getCPtr(internalResult)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Read once from native code when the class is first initialized; it is a fixed code for the
    /// class, not a per-instance value.
    /// </summary>
    public readonly static int Type = ModulePINVOKE.ResultNotAccepting_Type_get();
  }
}
