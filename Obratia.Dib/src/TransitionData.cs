/*
 * Wraps a native transition record with two 64-bit fields, duration and cutPoint, which are read
 * and written directly on the native object rather than cached in managed memory. The
 * parameterless constructor allocates and owns a new native record, while the pointer constructor
 * wraps an existing one, owned or not. Disposal follows the same lock-guarded, once-only delete as
 * the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class TransitionData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public TransitionData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(TransitionData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TransitionData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_TransitionData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public long duration {
    set {
      // Each set and get crosses into native code, so a value set here is what any other holder of
      // the same native pointer reads.
      ModulePINVOKE.TransitionData_duration_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.TransitionData_duration_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long cutPoint {
    set {
      ModulePINVOKE.TransitionData_cutPoint_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.TransitionData_cutPoint_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates through new_TransitionData and takes ownership before the pending-exception check.
  /// </summary>
  public TransitionData() : this(ModulePINVOKE.new_TransitionData(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
