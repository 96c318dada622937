/*
 * Wraps an unmanaged UID structure and exposes its Data1 to Data4 fields as properties that read
 * and write through ModulePINVOKE. Ownership and disposal follow the same pattern as
 * aafMobIDReader: only an owning wrapper deletes the object, and the handle is zeroed after the
 * first disposal.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class aafUID : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Passing cMemoryOwn false, as the property getters of aafMobIDReader do, makes this instance a
  /// view that never deletes cPtr.
  /// </summary>
  public aafUID(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(aafUID obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~aafUID() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit Dispose avoids a second pass on the finalizer
    // thread, which would do nothing anyway.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already released or never set, so nothing is deleted
      // twice.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_aafUID(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint Data1 {
    set {
      ModulePINVOKE.aafUID_Data1_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.aafUID_Data1_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ushort Data2 {
    set {
      ModulePINVOKE.aafUID_Data2_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = ModulePINVOKE.aafUID_Data2_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ushort Data3 {
    set {
      ModulePINVOKE.aafUID_Data3_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = ModulePINVOKE.aafUID_Data3_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char Data4 {
    set {
      ModulePINVOKE.aafUID_Data4_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.aafUID_Data4_get(swigCPtr);
      // Data4 is returned as a borrowed pointer wrapper; a zero pointer yields null, and disposing
      // the result leaves this UID's storage intact.
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new unmanaged UID and owns it; any exception raised during allocation is rethrown
  /// before the caller receives the instance.
  /// </summary>
  public aafUID() : this(ModulePINVOKE.new_aafUID(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
