/*
 * Wraps a native result object of one fixed kind, with Result as its base. Six constructors each
 * build a new native object from strings and, optionally, an inner Result, and take ownership of
 * it. Dispose deletes that object only while it is owned, and Type exposes this kind's code as
 * read from native code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class ResultBadFileDescriptor : Result {
  private HandleRef swigCPtr;

  /// <summary>
  /// Used when a native pointer already exists. cMemoryOwn says whether Dispose must delete it, and
  /// the base receives the pointer converted to its Result form.
  /// </summary>
  public ResultBadFileDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ResultBadFileDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultBadFileDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResultBadFileDescriptor() {
    Dispose();
  }

  /// <summary>
  /// Zeroing the handle after the first call makes any repeat, including the finalizer's, skip the
  /// delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ResultBadFileDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Both strings are marshalled to the native constructor. Once it returns, any exception recorded
  /// on the native side is rethrown here.
  /// </summary>
  public ResultBadFileDescriptor(string format, string arg1) : this(ModulePINVOKE.new_ResultBadFileDescriptor__SWIG_0(format, arg1), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBadFileDescriptor(string format) : this(ModulePINVOKE.new_ResultBadFileDescriptor__SWIG_1(format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBadFileDescriptor() : this(ModulePINVOKE.new_ResultBadFileDescriptor__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// internalResult is passed only by its native pointer, so null becomes a zero pointer; this
  /// class does not store the inner wrapper.
  /// </summary>
  public ResultBadFileDescriptor(Result internalResult, string format, string arg2) : this(ModulePINVOKE.new_ResultBadFileDescriptor__SWIG_3(Result.getCPtr(internalResult), format, arg2), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBadFileDescriptor(Result internalResult, string format) : this(ModulePINVOKE.new_ResultBadFileDescriptor__SWIG_4(Result.getCPtr(internalResult), format), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultBadFileDescriptor(Result internalResult) : this(ModulePINVOKE.new_ResultBadFileDescriptor__SWIG_5(Result.getCPtr(internalResult)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once when the class is initialized; it is an int like the other Result kinds.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.ResultBadFileDescriptor_Type_get();
}

}
