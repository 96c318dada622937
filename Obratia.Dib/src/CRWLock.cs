/*
 * Wraps a native lock object that is entered in exclusive or non-exclusive mode and later exited,
 * with native failures rethrown as managed exceptions. The native lock is deleted once: through
 * Dispose or, if Dispose is never called, through the finalizer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CRWLock : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CRWLock(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CRWLock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CRWLock()
  {
    // Runs only when Dispose was not called, because Dispose suppresses finalization.
    Dispose(false);
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before deleting, so the native lock is deleted at most once across Dispose and
          // the finalizer, whichever runs first.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CRWLock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CRWLock() : this(ModulePINVOKE.new_CRWLock(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result Enter(bool exclusive) {
    Result ret = new Result(ModulePINVOKE.CRWLock_Enter(swigCPtr, exclusive), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the native outcome as a bool rather than wrapping it in a Result, so failure details
  /// are not available here.
  /// </summary>
  public bool TryEnter(bool exclusive) {
    bool ret = ModulePINVOKE.CRWLock_TryEnter(swigCPtr, exclusive);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Exit() {
    Result ret = new Result(ModulePINVOKE.CRWLock_Exit(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
