/*
 * Wraps a native result object behind a HandleRef and forwards each query to a ModulePINVOKE entry
 * point. After every native call, a pending SWIG exception is rethrown, so native errors surface
 * as .NET exceptions. The swigCMemOwn flag decides whether this wrapper deletes the native object
 * on Dispose or finalization. Wrappers built with false only drop their handle. The derived result
 * classes share that flag and chain their own Dispose into this one.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Result : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper from being collected while a P/Invoke call that uses the pointer
  /// is still running. It is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object. It is protected so derived classes
  /// can clear it before calling base.Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  public Result(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Result obj) {
    // A null wrapper maps to a zero handle, so callers such as the copy constructor pass a null
    // pointer to native code instead of failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Result() {
    Dispose(false);
  }

  public virtual void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so that a repeated or nested Dispose never deletes the same
          // native object twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_Result(swigCPtr);
        }
        // With the handle zeroed, any later Dispose call, including the finalizer's, skips this
        // whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Bit flags for ToString(int), combined with |. For example, ErrorMessage | Details is 1 + 2 =
  /// 3, cast to int before passing.
  /// </summary>
  public enum FormatFlags {
    ErrorMessage = 1 << 0,
    Details = 1 << 1,
    StackTrace = 1 << 2,
    InnerResult = 1 << 3
  }

  public static bool Failed(int res) {
    bool ret = ModulePINVOKE.Result_Failed__SWIG_0(res);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool Succeeded(int res) {
    bool ret = ModulePINVOKE.Result_Succeeded__SWIG_0(res);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result() : this(ModulePINVOKE.new_Result__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result(Result other) : this(ModulePINVOKE.new_Result__SWIG_5(Result.getCPtr(other)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Failed() {
    bool ret = ModulePINVOKE.Result_Failed__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Succeeded() {
    bool ret = ModulePINVOKE.Result_Succeeded__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetType() {
    uint ret = ModulePINVOKE.Result_GetType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetResultCode() {
    int ret = ModulePINVOKE.Result_GetResultCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetInnerResult() {
    IntPtr cPtr = ModulePINVOKE.Result_GetInnerResult(swigCPtr);
    // A zero pointer gives null. Otherwise the wrapper is built with ownership false, so disposing
    // it never frees the native inner result.
    Result ret = (cPtr == IntPtr.Zero) ? null : new Result(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetErrorMessage() {
    string ret = ModulePINVOKE.Result_GetErrorMessage(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDetails() {
    string ret = ModulePINVOKE.Result_GetDetails(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CStackTrace GetStackTrace() {
    IntPtr cPtr = ModulePINVOKE.Result_GetStackTrace(swigCPtr);
    // Built with ownership true, so the caller's wrapper deletes the native stack trace.
    // AutoUpcast takes it by ref and may replace it.
    CStackTrace ret = (cPtr == IntPtr.Zero) ? null : new CStackTrace(cPtr, true);
    CStackTrace.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString ToString(int flags) {
    IntPtr cPtr = ModulePINVOKE.Result_ToString__SWIG_0(swigCPtr, flags);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString ToString() {
    IntPtr cPtr = ModulePINVOKE.Result_ToString__SWIG_1(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result __Set__(Result other) {
    // Wraps the pointer returned by the native assignment without ownership, so disposing the
    // return value leaves that native object alive.
    Result ret = new Result(ModulePINVOKE.Result___Set____SWIG_0(swigCPtr, Result.getCPtr(other)), false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
