/*
 * Pairs a managed object with a native result instance it usually owns: constructors build the
 * native side through ModulePINVOKE, and Dispose tears it down before delegating to Result. The
 * static Type exposes the class's native integer code.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class ResultOutOfMemory : Result {
    /// <summary>
    /// Holds this class's own view of the native pointer, separate from the base's upcast pointer.
    /// </summary>
    private HandleRef swigCPtr;

    public ResultOutOfMemory(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultOutOfMemory_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// For a null obj the result is HandleRef(null, IntPtr.Zero), a null native pointer with no
    /// wrapper attached.
    /// </summary>
    public static HandleRef getCPtr(ResultOutOfMemory obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // Locking on this means an outside lock held on the same wrapper also blocks disposal until
      // it is released.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ResultOutOfMemory(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public ResultOutOfMemory(string format, string arg1) : this(ModulePINVOKE.new_ResultOutOfMemory__SWIG_0(format, arg1), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOutOfMemory(string format) : this(ModulePINVOKE.new_ResultOutOfMemory__SWIG_1(format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOutOfMemory() : this(ModulePINVOKE.new_ResultOutOfMemory__SWIG_2(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// internalResult is passed by handle together with format and arg2, and the new native object
    /// is owned by this wrapper.
    /// </summary>
    public ResultOutOfMemory(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultOutOfMemory__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOutOfMemory(Result internalResult, string format) : this(ModulePINVOKE.new_ResultOutOfMemory__SWIG_4(Result.getCPtr(internalResult), format), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ResultOutOfMemory(Result internalResult) : this(ModulePINVOKE.new_ResultOutOfMemory__SWIG_5(Result.getCPtr(internalResult)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public readonly static int Type = ModulePINVOKE.ResultOutOfMemory_Type_get();
  }
}
