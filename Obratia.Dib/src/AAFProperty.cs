/*
 * Wraps a native record reached through an IntPtr handle, exposing an int type and a raw IntPtr
 * data field. Each getter and setter forwards to ModulePINVOKE and then rethrows any exception the
 * native side left pending. Cleanup depends on ownership: the parameterless constructor owns its
 * native object. Dispose or the finalizer hands an owned pointer to
 * ModulePINVOKE.delete_AAFProperty once, then zeroes the handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class AAFProperty : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// False when the wrapper borrows a pointer it must not delete; Dispose also clears it before
  /// deleting, so a second call cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  public AAFProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(AAFProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AAFProperty() {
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
          ModulePINVOKE.delete_AAFProperty(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int type {
    set {
      ModulePINVOKE.AAFProperty_type_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.AAFProperty_type_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public IntPtr data {
    set {
      // The address passes through as given; nothing in this class allocates or frees the memory
      // it points at.
      ModulePINVOKE.AAFProperty_data_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr ret = ModulePINVOKE.AAFProperty_data_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public AAFProperty() : this(ModulePINVOKE.new_AAFProperty(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
