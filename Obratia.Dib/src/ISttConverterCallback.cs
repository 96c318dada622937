/*
 * Wraps a native converter-callback object so managed code can pass it recognised words with their
 * start and end times, block in Wait with a timeout, and wake waiters with NotifyAll. Each call
 * hands the stored handle to ModulePINVOKE and then rethrows any exception the native side flagged
 * as pending. An owned native pointer is not freed here: Dispose throws instead.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ISttConverterCallback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ISttConverterCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISttConverterCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISttConverterCallback() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        // Ownership is cleared before the throw. Because the throw skips SuppressFinalize, the
        // finalizer later runs, skips this branch and only zeroes the handle.
        throw new MethodAccessException("C++ destructor does not have public access");
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public virtual void ReceiveWord(CString text, double startTime, double endTime) {
    ModulePINVOKE.ISttConverterCallback_ReceiveWord(swigCPtr, CString.getCPtr(text), startTime, endTime);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool Wait(int timeout) {
    bool ret = ModulePINVOKE.ISttConverterCallback_Wait(swigCPtr, timeout);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result NotifyAll() {
    Result ret = new Result(ModulePINVOKE.ISttConverterCallback_NotifyAll(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
