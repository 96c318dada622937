/*
 * Managed wrapper over a native result object, with a constructor that adopts an existing pointer
 * and several that create a new native object. The created objects are owned, so Dispose deletes
 * them. Both views of the pointer are kept: the upcast one in Result and the original in swigCPtr.
 * After every native creation, a pending exception from the native side is rethrown in managed
 * code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultInvalidDecoderSpecificInfo : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted by ResultInvalidDecoderSpecificInfo_SWIGUpcast.
  /// Passing cMemoryOwn false leaves the object to its other owner.
  /// </summary>
  public ResultInvalidDecoderSpecificInfo(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultInvalidDecoderSpecificInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultInvalidDecoderSpecificInfo obj) {
    // Other wrappers call this to pass the object to native code. A null object becomes a zero
    // handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reuses Dispose so the release happens in one place.
  /// </summary>
  ~ResultInvalidDecoderSpecificInfo() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Trace: on the first Dispose of an owned object, the delete runs and the handle is zeroed.
      // On a second call the handle is zero, so only the finalizer suppression and the base call
      // run.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultInvalidDecoderSpecificInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ResultInvalidDecoderSpecificInfo(string format, string arg1) : this(ModulePINVOKE.new_ResultInvalidDecoderSpecificInfo__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidDecoderSpecificInfo(string format) : this(ModulePINVOKE.new_ResultInvalidDecoderSpecificInfo__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidDecoderSpecificInfo() : this(ModulePINVOKE.new_ResultInvalidDecoderSpecificInfo__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the inner result by handle. It does not dispose it or take ownership here.
  /// </summary>
  public ResultInvalidDecoderSpecificInfo(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultInvalidDecoderSpecificInfo__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidDecoderSpecificInfo(Result internalResult, string format) : this(ModulePINVOKE.new_ResultInvalidDecoderSpecificInfo__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInvalidDecoderSpecificInfo(Result internalResult) : this(ModulePINVOKE.new_ResultInvalidDecoderSpecificInfo__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from the native library once, when the class is initialised.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultInvalidDecoderSpecificInfo_Type_get();
}
}
