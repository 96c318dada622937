/*
 * Wraps a native catalog entry made of a type id, a name and an availability flag, and forwards
 * every call through ModulePINVOKE. It keeps a native pointer and an ownership flag. Dispose,
 * whether called directly or from the finalizer, deletes the entry only when the flag is set and
 * then zeroes the handle. After each call, a pending native error is rethrown through
 * SWIGPendingException.Retrieve.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CInventoryCatalogEntry : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// No native call is made; cMemoryOwn decides whether Dispose will later delete this pointer.
  /// </summary>
  public CInventoryCatalogEntry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null entry gives a zero handle, so native code receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(CInventoryCatalogEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CInventoryCatalogEntry() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock, the zero-handle check and clearing the flag before delete make repeated or
  /// concurrent Dispose calls delete at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CInventoryCatalogEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from the editor; returns the native pointer for the CObject part, which Upcast methods
  /// wrap after calling Acquire.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() { return new HandleRef(this, ModulePINVOKE.CInventoryCatalogEntry_CObject_GetInterfaceCPtr(swigCPtr.Handle)); }

  /// <summary>
  /// The name string is marshalled by the platform call; the new native entry is owned by this
  /// wrapper (true).
  /// </summary>
  public CInventoryCatalogEntry(uint type, string name, bool available) : this(ModulePINVOKE.new_CInventoryCatalogEntry(type, name, available), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsAvailable() {
    bool ret = ModulePINVOKE.CInventoryCatalogEntry_IsAvailable(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    string ret = ModulePINVOKE.CInventoryCatalogEntry_GetName(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CInventoryCatalogEntry_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CInventoryCatalogEntry_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual instead of override, so calls through an object reference still reach
  /// object.GetHashCode; ToString below works the same way.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CInventoryCatalogEntry_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CInventoryCatalogEntry_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CInventoryCatalogEntry_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CInventoryCatalogEntry_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CInventoryCatalogEntry_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
