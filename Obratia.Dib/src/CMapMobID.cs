/*
 * Wraps a native record holding a slot number, a track number and a mob ID, reached through a
 * handle, so managed code can create one, read and write its three values, and query its type,
 * hash and text form. Each native call passes the held handle and then rethrows any exception the
 * native side left pending, so native errors surface in the caller. Ownership is fixed at
 * construction: only an owning instance deletes its native object, once, on Dispose or
 * finalization, after which the handle is zero.
 */
namespace Obratia.Dib { 
 using System;
 using System.Runtime.InteropServices;

public class CMapMobID : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; passing cMemoryOwn as true makes this instance responsible
  /// for deleting it.
  /// </summary>
  public CMapMobID(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls that accept an optional object receive a
  /// null pointer instead of the managed side throwing.
  /// </summary>
  public static HandleRef getCPtr(CMapMobID obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMapMobID() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete and under the lock, so a repeated or
        // concurrent Dispose cannot delete the native object twice; a non-owning wrapper only
        // drops its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMapMobID(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMapMobID_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public uint slot {
    set {
      ModulePINVOKE.CMapMobID_slot_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.CMapMobID_slot_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint trackNumber {
    set {
      ModulePINVOKE.CMapMobID_trackNumber_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.CMapMobID_trackNumber_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public aafMobIDReader mobID {
    set {
      ModulePINVOKE.CMapMobID_mobID_set(swigCPtr, aafMobIDReader.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CMapMobID_mobID_get(swigCPtr);
      // The reader is created with ownership false, so disposing it leaves the record's mob ID in
      // place; a zero pointer yields null.
      aafMobIDReader ret = (cPtr == IntPtr.Zero) ? null : new aafMobIDReader(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native record that this instance owns; a null mobID is passed as a zero pointer.
  /// </summary>
  public CMapMobID(uint slot, uint trackNumber, aafMobIDReader mobID) : this(ModulePINVOKE.new_CMapMobID(slot, trackNumber, aafMobIDReader.getCPtr(mobID)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMapMobID_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMapMobID_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMapMobID_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMapMobID_ToString(swigCPtr);
    // The caller's wrapper owns the returned native string; AutoUpcast takes ret by reference, so
    // it can swap in another wrapper before it is returned.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMapMobID_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMapMobID_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMapMobID_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
