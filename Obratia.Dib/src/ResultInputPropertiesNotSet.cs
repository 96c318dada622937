/*
 * Exposes a native result object to managed code as a subclass of Result. Constructors either
 * adopt a given pointer with a stated ownership or create a native object, optionally wrapping an
 * inner Result and a format string. After each native creation the pending-exception flag is
 * checked and rethrown. Dispose releases the object once and leaves a zero handle behind.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultInputPropertiesNotSet : Result {
  private HandleRef swigCPtr;

  public ResultInputPropertiesNotSet(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultInputPropertiesNotSet_SWIGUpcast(cPtr), cMemoryOwn) {
    // The wrapper is stored as the handle's owner, so it stays alive for the length of any native
    // call that receives this handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultInputPropertiesNotSet obj) {
    // Other wrappers use this to pass the object to native code. A null object yields a zero
    // handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultInputPropertiesNotSet() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means the object was already released or never set, so only the finalizer
      // suppression and the base call run.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultInputPropertiesNotSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After this call the finalizer no longer runs for this object, so a Dispose that has
      // finished is not repeated later by the collector.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// format and arg1 are forwarded unchanged to the native constructor.
  /// </summary>
  public ResultInputPropertiesNotSet(string format, string arg1) : this(ModulePINVOKE.new_ResultInputPropertiesNotSet__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInputPropertiesNotSet(string format) : this(ModulePINVOKE.new_ResultInputPropertiesNotSet__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInputPropertiesNotSet() : this(ModulePINVOKE.new_ResultInputPropertiesNotSet__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInputPropertiesNotSet(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultInputPropertiesNotSet__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInputPropertiesNotSet(Result internalResult, string format) : this(ModulePINVOKE.new_ResultInputPropertiesNotSet__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultInputPropertiesNotSet(Result internalResult) : this(ModulePINVOKE.new_ResultInputPropertiesNotSet__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Initialised once from the native library.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultInputPropertiesNotSet_Type_get();
}
}
