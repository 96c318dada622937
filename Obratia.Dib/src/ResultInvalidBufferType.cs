/*
 * Managed wrapper for a native result object derived from Result. The public constructors create
 * the native object through ModulePINVOKE, with an optional inner Result, a format and one
 * argument, and the wrapper then owns it. A pending native exception is rethrown right after
 * creation. Dispose and the finalizer share one release path.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultInvalidBufferType : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer after ResultInvalidBufferType_SWIGUpcast converts it,
  /// while swigCPtr keeps the original pointer.
  /// </summary>
  public ResultInvalidBufferType(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultInvalidBufferType_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultInvalidBufferType obj) {
    // A null argument gives a zero handle instead of a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultInvalidBufferType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so a second Dispose cannot delete the same
        // object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultInvalidBufferType(swigCPtr);
        }
        // Later calls see this zero handle and skip the native release.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ResultInvalidBufferType(string format, string arg1) : this(ModulePINVOKE.new_ResultInvalidBufferType__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidBufferType(string format) : this(ModulePINVOKE.new_ResultInvalidBufferType__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidBufferType() : this(ModulePINVOKE.new_ResultInvalidBufferType__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The inner result is passed by handle only, and a null one becomes a zero pointer.
  /// </summary>
  public ResultInvalidBufferType(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultInvalidBufferType__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidBufferType(Result internalResult, string format) : this(ModulePINVOKE.new_ResultInvalidBufferType__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidBufferType(Result internalResult) : this(ModulePINVOKE.new_ResultInvalidBufferType__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from the native library once, during class initialisation.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultInvalidBufferType_Type_get();
}
}
