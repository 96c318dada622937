/*
 * Wraps a native result object in a managed Result subclass whose disposal deletes the native
 * object when owned. Constructors create the object through ModulePINVOKE, mark it owned, and
 * rethrow a pending native exception. The finalizer and explicit calls share one Dispose path.
 * That path clears ownership before deleting, zeroes the handle, and ends in Result.Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultOutputPropertiesNotSet : Result {
  private HandleRef swigCPtr;

  public ResultOutputPropertiesNotSet(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultOutputPropertiesNotSet_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultOutputPropertiesNotSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It then takes
  /// the same path as an explicit call.
  /// </summary>
  ~ResultOutputPropertiesNotSet() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper built with cMemoryOwn false skips this branch. It only drops its handle and
        // leaves the native object in place.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultOutputPropertiesNotSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ResultOutputPropertiesNotSet(string format, string arg1) : this(ModulePINVOKE.new_ResultOutputPropertiesNotSet__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultOutputPropertiesNotSet(string format) : this(ModulePINVOKE.new_ResultOutputPropertiesNotSet__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultOutputPropertiesNotSet() : this(ModulePINVOKE.new_ResultOutputPropertiesNotSet__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overloads taking internalResult pass that object's native pointer through Result.getCPtr, so
  /// the native creator receives it alongside the strings.
  /// </summary>
  public ResultOutputPropertiesNotSet(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultOutputPropertiesNotSet__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultOutputPropertiesNotSet(Result internalResult, string format) : this(ModulePINVOKE.new_ResultOutputPropertiesNotSet__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultOutputPropertiesNotSet(Result internalResult) : this(ModulePINVOKE.new_ResultOutputPropertiesNotSet__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static int Type = ModulePINVOKE.ResultOutputPropertiesNotSet_Type_get();
}
}
