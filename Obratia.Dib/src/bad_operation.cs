/*
 * Wraps a native object in a handle; it is created through ModulePINVOKE and deleted by Dispose or
 * the finalizer only when this wrapper owns its memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class bad_operation : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public bad_operation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(bad_operation obj) {
    // A null wrapper maps to a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~bad_operation() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared first so a repeated Dispose never deletes twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_bad_operation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bad_operation() : this(ModulePINVOKE.new_bad_operation(), true) {
    // A pending exception from native construction is thrown here.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
