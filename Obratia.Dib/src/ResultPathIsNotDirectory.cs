/*
 * Exposes a native result object as a Result subclass and manages when that native object is
 * deleted. Each public constructor calls a native creator, takes ownership of the new object, and
 * throws if the native side left an exception pending. Dispose, which the finalizer also calls,
 * deletes the object only while owned. It zeroes the handle and always continues into
 * Result.Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ResultPathIsNotDirectory : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// The Result base gets the pointer converted by ResultPathIsNotDirectory_SWIGUpcast, while this
  /// class stores the unconverted one for its own native calls.
  /// </summary>
  public ResultPathIsNotDirectory(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultPathIsNotDirectory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultPathIsNotDirectory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultPathIsNotDirectory() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultPathIsNotDirectory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // base.Dispose runs even when this wrapper's handle was already zero, so Result's own
      // cleanup is reached on every call.
      base.Dispose();
    }
  }

  public ResultPathIsNotDirectory(string format, string arg1) : this(ModulePINVOKE.new_ResultPathIsNotDirectory__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathIsNotDirectory(string format) : this(ModulePINVOKE.new_ResultPathIsNotDirectory__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The parameterless overload still creates and owns a native object. The overloads differ only
  /// in which native creator they call.
  /// </summary>
  public ResultPathIsNotDirectory() : this(ModulePINVOKE.new_ResultPathIsNotDirectory__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathIsNotDirectory(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultPathIsNotDirectory__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathIsNotDirectory(Result internalResult, string format) : this(ModulePINVOKE.new_ResultPathIsNotDirectory__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultPathIsNotDirectory(Result internalResult) : this(ModulePINVOKE.new_ResultPathIsNotDirectory__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static int Type = ModulePINVOKE.ResultPathIsNotDirectory_Type_get();
}
}
