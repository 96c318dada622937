/*
 * Managed face of a native result object: the wrapper keeps a pointer for this type and gives
 * Result an upcast one. Native factories create owned instances, and Dispose releases the native
 * object under a lock before the base cleans up.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class ResultNotSupported : Result {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base constructor, fed the upcast pointer, runs before this body, so the base is set up
    /// by the time swigCPtr is assigned.
    /// </summary>
    public ResultNotSupported(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultNotSupported_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ResultNotSupported obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Only an owning wrapper deletes; one built with cMemoryOwn false just drops its handle.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ResultNotSupported(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public ResultNotSupported(string format, string arg1) : this(ModulePINVOKE.new_ResultNotSupported__SWIG_0(format, arg1), true) {
      // The native call can leave an exception pending rather than throw; checking here turns it
      // into a managed exception raised by the constructor.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotSupported(string format) : this(ModulePINVOKE.new_ResultNotSupported__SWIG_1(format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotSupported() : this(ModulePINVOKE.new_ResultNotSupported__SWIG_2(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotSupported(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultNotSupported__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotSupported(Result internalResult, string format) : this(ModulePINVOKE.new_ResultNotSupported__SWIG_4(Result.getCPtr(internalResult), format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultNotSupported(Result internalResult) : this(ModulePINVOKE.new_ResultNotSupported__SWIG_5(Result.getCPtr(internalResult)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A static readonly int, fetched through ModulePINVOKE the first time the class is
    /// initialized.
    /// </summary>
    public readonly static int Type = ModulePINVOKE.ResultNotSupported_Type_get();
  }
}
