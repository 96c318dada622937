/*
 * Wraps a native result object as a managed Result subclass and ties the native object's lifetime
 * to this wrapper. Each public constructor asks ModulePINVOKE to create the native object and
 * wraps the returned pointer with ownership set. It then rethrows any exception the native side
 * left pending. Dispose can be reached directly or through the finalizer. It deletes the native
 * object only while this wrapper owns it, then always hands off to Result.Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultMoreBuffersRequired : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the pointer after ResultMoreBuffersRequired_SWIGUpcast, while
  /// swigCPtr keeps the pointer exactly as passed. cMemoryOwn decides whether Dispose may delete
  /// it.
  /// </summary>
  public ResultMoreBuffersRequired(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultMoreBuffersRequired_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultMoreBuffersRequired obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultMoreBuffersRequired() {
    Dispose();
  }

  public override void Dispose() {
    // Clearing swigCMemOwn before the delete, and zeroing the handle afterwards, make a second
    // Dispose skip the native delete. A second call happens, for example, when the finalizer runs
    // after an explicit call.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultMoreBuffersRequired(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ResultMoreBuffersRequired(string format, string arg1) : this(ModulePINVOKE.new_ResultMoreBuffersRequired__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultMoreBuffersRequired(string format) : this(ModulePINVOKE.new_ResultMoreBuffersRequired__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultMoreBuffersRequired() : this(ModulePINVOKE.new_ResultMoreBuffersRequired__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultMoreBuffersRequired(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultMoreBuffersRequired__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultMoreBuffersRequired(Result internalResult, string format) : this(ModulePINVOKE.new_ResultMoreBuffersRequired__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultMoreBuffersRequired(Result internalResult) : this(ModulePINVOKE.new_ResultMoreBuffersRequired__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static int Type = ModulePINVOKE.ResultMoreBuffersRequired_Type_get();
}
}
