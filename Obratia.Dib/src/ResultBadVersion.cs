/*
 * Wraps one native result kind under Result. Constructors create and own a new native object,
 * built from strings and optionally from an inner Result. The pointer constructor adopts an
 * existing one with the ownership given. Dispose frees the object only while owned, and Type is
 * the kind's code obtained from native code when the class initializes.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultBadVersion : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor is given the pointer converted to the Result form, while this class keeps
  /// the original pointer for its own delete.
  /// </summary>
  public ResultBadVersion(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultBadVersion_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultBadVersion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultBadVersion() {
    Dispose();
  }

  /// <summary>
  /// Clears ownership before deleting and zeroes the handle afterwards. A second call therefore
  /// only suppresses finalization and calls the base again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultBadVersion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The strings are copied into native memory for the call. A native exception recorded during
  /// construction is rethrown here.
  /// </summary>
  public ResultBadVersion(string format, string arg1) : this(ModulePINVOKE.new_ResultBadVersion__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBadVersion(string format) : this(ModulePINVOKE.new_ResultBadVersion__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the native object with no arguments and takes ownership of it.
  /// </summary>
  public ResultBadVersion() : this(ModulePINVOKE.new_ResultBadVersion__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// internalResult is passed by its native pointer, so a null value yields a zero pointer rather
  /// than an exception here.
  /// </summary>
  public ResultBadVersion(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultBadVersion__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBadVersion(Result internalResult, string format) : this(ModulePINVOKE.new_ResultBadVersion__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBadVersion(Result internalResult) : this(ModulePINVOKE.new_ResultBadVersion__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once at class initialization.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultBadVersion_Type_get();
}

}
