/*
 * Wraps a native result object of a single kind, with Result as its base. Each of its six
 * constructors builds a new native object and takes ownership, passing text arguments and, in
 * three of them, an inner Result by its native pointer. Dispose releases the native object once,
 * then defers to the base, and Type holds the kind's code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultBadOrder : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// Takes an existing native pointer. The base gets the Result-typed conversion of the same
  /// pointer, and cMemoryOwn controls deletion.
  /// </summary>
  public ResultBadOrder(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultBadOrder_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultBadOrder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultBadOrder() {
    Dispose();
  }

  /// <summary>
  /// Holds the instance lock so that concurrent finalizer and explicit calls serialize. The owned
  /// flag is cleared before delete_ResultBadOrder runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultBadOrder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Marshals the two strings to native code, then rethrows any native exception left pending by
  /// the constructor.
  /// </summary>
  public ResultBadOrder(string format, string arg1) : this(ModulePINVOKE.new_ResultBadOrder__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBadOrder(string format) : this(ModulePINVOKE.new_ResultBadOrder__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBadOrder() : this(ModulePINVOKE.new_ResultBadOrder__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null internalResult arrives in native code as a zero pointer through Result.getCPtr.
  /// </summary>
  public ResultBadOrder(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultBadOrder__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBadOrder(Result internalResult, string format) : this(ModulePINVOKE.new_ResultBadOrder__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBadOrder(Result internalResult) : this(ModulePINVOKE.new_ResultBadOrder__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fetched once from native code during class initialization.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultBadOrder_Type_get();
}

}
