/*
 * Wraps a pointer to an unmanaged object and exposes its fields as properties that read and write
 * through ModulePINVOKE calls. A constructor either creates a new unmanaged object, which this
 * wrapper then owns, or adopts an existing pointer with an ownership flag chosen by the caller.
 * Every accessor passes the HandleRef to a ModulePINVOKE function and then rethrows any exception
 * left pending by that call. Dispose or the finalizer deletes the unmanaged object only when the
 * wrapper owns it, and afterwards the handle is zero.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class aafMobIDReader : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// When cMemoryOwn is true, disposing this wrapper deletes the object at cPtr; when it is false,
  /// the pointer is only borrowed. HandleRef ties the pointer to this wrapper so the wrapper stays
  /// reachable during a call.
  /// </summary>
  public aafMobIDReader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null to a setter hands a zero pointer to
  /// ModulePINVOKE.
  /// </summary>
  public static HandleRef getCPtr(aafMobIDReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~aafMobIDReader() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on this serializes concurrent Dispose calls, so the delete runs at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete, and zeroing the handle below, makes any later
          // Dispose or finalizer call do nothing.
          swigCMemOwn = false;
          ModulePINVOKE.delete_aafMobIDReader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SWIGTYPE_p_unsigned_char SMPTELabel {
    set {
      ModulePINVOKE.aafMobIDReader_SMPTELabel_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
      // A ModulePINVOKE call can leave an exception pending instead of throwing it; this check
      // rethrows that exception on the managed side once the call has returned.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.aafMobIDReader_SMPTELabel_get(swigCPtr);
      // The wrapper is built with cMemoryOwn false, so disposing it never deletes the pointed-to
      // data; a zero pointer comes back as null.
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte length {
    set {
      ModulePINVOKE.aafMobIDReader_length_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = ModulePINVOKE.aafMobIDReader_length_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte instanceHigh {
    set {
      ModulePINVOKE.aafMobIDReader_instanceHigh_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = ModulePINVOKE.aafMobIDReader_instanceHigh_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte instanceMid {
    set {
      ModulePINVOKE.aafMobIDReader_instanceMid_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = ModulePINVOKE.aafMobIDReader_instanceMid_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte instanceLow {
    set {
      ModulePINVOKE.aafMobIDReader_instanceLow_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = ModulePINVOKE.aafMobIDReader_instanceLow_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public aafUID material {
    set {
      ModulePINVOKE.aafMobIDReader_material_set(swigCPtr, aafUID.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.aafMobIDReader_material_get(swigCPtr);
      // As with SMPTELabel, the returned aafUID does not own its pointer, so disposing it leaves
      // this reader's data alone.
      aafUID ret = (cPtr == IntPtr.Zero) ? null : new aafUID(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a fresh unmanaged object and takes ownership of it, so Dispose deletes it.
  /// </summary>
  public aafMobIDReader() : this(ModulePINVOKE.new_aafMobIDReader__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the unmanaged object from the given mobID's pointer, and a null mobID is passed as a
  /// zero pointer. The result is owned by this wrapper.
  /// </summary>
  public aafMobIDReader(SWIGTYPE_p__aafMobID_t mobID) : this(ModulePINVOKE.new_aafMobIDReader__SWIG_1(SWIGTYPE_p__aafMobID_t.getCPtr(mobID)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
