/*
 * Wraps a native result object of one kind, with Result as its base. Constructors that take
 * strings or an inner Result create a native object the wrapper owns. The pointer constructor
 * adopts an existing one. Dispose releases the object once, under a lock, before calling the base,
 * and Type exposes the kind's code as read from native code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultDraining : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// Adopts an existing native pointer. The base gets its Result-typed form, and cMemoryOwn sets
  /// whether this wrapper deletes it.
  /// </summary>
  public ResultDraining(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultDraining_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultDraining obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultDraining() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before delete_ResultDraining and the handle is zeroed after it, so
  /// repeated calls only reach the base Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultDraining(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The strings are marshalled to native code. A pending native exception is rethrown after
  /// construction.
  /// </summary>
  public ResultDraining(string format, string arg1) : this(ModulePINVOKE.new_ResultDraining__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultDraining(string format) : this(ModulePINVOKE.new_ResultDraining__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultDraining() : this(ModulePINVOKE.new_ResultDraining__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null internalResult reaches native code as a zero pointer through Result.getCPtr.
  /// </summary>
  public ResultDraining(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultDraining__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultDraining(Result internalResult, string format) : this(ModulePINVOKE.new_ResultDraining__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultDraining(Result internalResult) : this(ModulePINVOKE.new_ResultDraining__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from native code at class initialization.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultDraining_Type_get();
}

}
