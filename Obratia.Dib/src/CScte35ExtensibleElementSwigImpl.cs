/*
 * Wraps a native object that is both a CScte35ExtensibleElement and a CObject, exposing a separate
 * interface pointer for each view. It reads and writes its content through a CXmlElement with
 * Parse and Write, and hands out its extension list as a non-owning wrapper. Each call forwards to
 * ModulePINVOKE with swigCPtr and rethrows any pending SWIGPendingException. Disposal follows the
 * same once-only ownership rule as the timestamp wrapper.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CScte35ExtensibleElementSwigImpl : CScte35ExtensibleElement, CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object. It is cleared before the delete, so the
  /// delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CScte35ExtensibleElementSwigImpl(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte35ExtensibleElementSwigImpl obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only when Dispose() was not called; frees an owned native object with disposing set to
  /// false.
  /// </summary>
  ~CScte35ExtensibleElementSwigImpl() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Each explicit GetInterfaceCPtr converts the same raw handle to a different interface view, so
  /// callers get the pointer that matches the interface they hold. The returned HandleRef keeps
  /// this wrapper alive during the call.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CScte35ExtensibleElement.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CScte35ExtensibleElementSwigImpl_CScte35ExtensibleElement_GetInterfaceCPtr(swigCPtr.Handle));
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CScte35ExtensibleElementSwigImpl_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The lock stops concurrent Dispose calls and the finalizer from both deleting. A non-owning
  /// wrapper just zeros its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte35ExtensibleElementSwigImpl(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The list wrapper is created without ownership, so disposing it never deletes the list. A zero
  /// native pointer gives null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CScte35Extension_t GetExtension() {
    IntPtr cPtr = ModulePINVOKE.CScte35ExtensibleElementSwigImpl_GetExtension(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CScte35Extension_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CScte35Extension_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null element becomes a zero handle, and failure comes back in the Result.
  /// </summary>
  public virtual Result Write(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CScte35ExtensibleElementSwigImpl_Write(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counterpart of Write. The Result reports success or failure, and an exception is thrown only
  /// when one is pending.
  /// </summary>
  public virtual Result Parse(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CScte35ExtensibleElementSwigImpl_Parse(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CScte35ExtensibleElementSwigImpl_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CScte35ExtensibleElementSwigImpl_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides Object.GetHashCode rather than overriding it, so hash-based collections do not use it.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CScte35ExtensibleElementSwigImpl_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null for a zero native pointer; otherwise the CString owns the returned native string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CScte35ExtensibleElementSwigImpl_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CScte35ExtensibleElementSwigImpl_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CScte35ExtensibleElementSwigImpl_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The count comes straight from native code; nothing is tracked on the managed side.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CScte35ExtensibleElementSwigImpl_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
