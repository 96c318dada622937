/*
 * Keeps a native Guid pointer and, when it owns it, frees it once through
 * ModulePINVOKE.delete_Guid from Dispose or the finalizer; afterwards the handle is zero, so later
 * Dispose calls do nothing.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper of a native Guid value. An owning wrapper deletes the native value when disposed.
/// </summary>
public class Guid : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Guid(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Guid obj) {
    // A null wrapper yields a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Guid() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Guid(swigCPtr);
        }
        // The handle is cleared even when not owned, so a non-owning wrapper also stops pointing
        // at the native value.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
