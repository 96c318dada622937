/*
 * Presents a native result object as a managed Result. swigCPtr holds this class's pointer, and
 * the base class holds the upcast one. The constructors with arguments create a native object
 * through ModulePINVOKE, then own it and check for a pending native exception. Dispose deletes the
 * object at most once, then calls Result.Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultInvalidCharacters : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn is passed to Result unchanged. The public constructors always pass true.
  /// </summary>
  public ResultInvalidCharacters(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultInvalidCharacters_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultInvalidCharacters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ResultInvalidCharacters() {
    Dispose();
  }

  public override void Dispose() {
    // Locking keeps an explicit Dispose and the finalizer from releasing the object at the same
    // time.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultInvalidCharacters(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ResultInvalidCharacters(string format, string arg1) : this(ModulePINVOKE.new_ResultInvalidCharacters__SWIG_0(format, arg1), true) {
    // Runs after the native constructor returns, so a native failure surfaces as an exception from
    // this constructor.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidCharacters(string format) : this(ModulePINVOKE.new_ResultInvalidCharacters__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidCharacters() : this(ModulePINVOKE.new_ResultInvalidCharacters__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidCharacters(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultInvalidCharacters__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidCharacters(Result internalResult, string format) : this(ModulePINVOKE.new_ResultInvalidCharacters__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidCharacters(Result internalResult) : this(ModulePINVOKE.new_ResultInvalidCharacters__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fixed value taken from the native library when the class is initialised.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultInvalidCharacters_Type_get();
}
}
