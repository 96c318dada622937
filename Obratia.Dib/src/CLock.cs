/*
 * Wraps a native lock object and manages its lifetime: the finalizer and Dispose() both go through
 * Dispose(bool), which frees the native lock once if this wrapper owns it. Enter, TryEnter, Wait,
 * Notify, NotifyAll and Exit each forward directly to native code and throw any exception left
 * pending there; which of them need the lock already held is decided on the native side.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CLock : IDisposable {
  internal HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived wrappers share one ownership flag with this class.
  /// </summary>
  protected bool swigCMemOwn;

  public CLock(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CLock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CLock() {
    // Runs with disposing false; the native delete still happens here if ownership was never
    // released.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressed only after the native lock is freed, so the finalizer does not repeat the work.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a second Dispose or the finalizer sees no ownership.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CLock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CLock() : this(ModulePINVOKE.new_CLock(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result Enter() {
    Result ret = new Result(ModulePINVOKE.CLock_Enter(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool TryEnter() {
    bool ret = ModulePINVOKE.CLock_TryEnter(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Wait() {
    // Waits with no timeout; the Wait(int) overload bounds the wait in milliseconds. Both report
    // their outcome as a bool rather than a Result.
    bool ret = ModulePINVOKE.CLock_Wait__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Wait(int milliseconds) {
    bool ret = ModulePINVOKE.CLock_Wait__SWIG_1(swigCPtr, milliseconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Notify() {
    Result ret = new Result(ModulePINVOKE.CLock_Notify(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result NotifyAll() {
    Result ret = new Result(ModulePINVOKE.CLock_NotifyAll(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Exit() {
    Result ret = new Result(ModulePINVOKE.CLock_Exit(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
