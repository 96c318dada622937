/*
 * Wraps a native result object of the path-does-not-exist kind as a ResultIOError subclass. It
 * keeps its own handle to the native pointer alongside the upcast pointer that is passed to the
 * base. Each public constructor calls a native factory, wraps the returned pointer as owned, and
 * then rethrows any exception the native side left pending. Dispose frees the native object once,
 * under a lock, before handing on to the base class.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultPathDoesNotExist : ResultIOError {
  private HandleRef swigCPtr;

  /// <summary>
  /// Keeps the pointer as given for this class's own calls, while the base receives the pointer
  /// converted by the native upcast. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public ResultPathDoesNotExist(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultPathDoesNotExist_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultPathDoesNotExist obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the wrapper serialises Dispose calls on this object. swigCMemOwn is inherited, so
    // setting it to false here is also what base.Dispose sees.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultPathDoesNotExist(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ResultPathDoesNotExist(string format, string arg1) : this(ModulePINVOKE.new_ResultPathDoesNotExist__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathDoesNotExist(string format) : this(ModulePINVOKE.new_ResultPathDoesNotExist__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathDoesNotExist() : this(ModulePINVOKE.new_ResultPathDoesNotExist__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathDoesNotExist(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultPathDoesNotExist__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathDoesNotExist(Result internalResult, string format) : this(ModulePINVOKE.new_ResultPathDoesNotExist__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathDoesNotExist(Result internalResult) : this(ModulePINVOKE.new_ResultPathDoesNotExist__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly int Type = ModulePINVOKE.ResultPathDoesNotExist_Type_get();
}
}
