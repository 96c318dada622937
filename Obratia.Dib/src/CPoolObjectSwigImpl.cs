/*
 * Wraps a native pool object behind the CPoolObject and CObject interfaces, forwarding type
 * queries, hashing, string conversion and reference counting to ModulePINVOKE calls on swigCPtr.
 * Each call is followed by a check that rethrows any exception pending from the native side.
 * Disposal never deletes the native object: an owning wrapper throws MethodAccessException
 * instead, and a non-owning one just drops its handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CPoolObjectSwigImpl : CPoolObject {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CPoolObjectSwigImpl(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPoolObjectSwigImpl obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPoolObjectSwigImpl() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// When swigCMemOwn is set, the flag is cleared and MethodAccessException is thrown before the
  /// handle is zeroed; a later call then finds the flag cleared and only zeroes the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each interface pointer is computed natively from the raw handle and wrapped with this, so each
  /// interface view may carry its own address.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CPoolObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CPoolObjectSwigImpl_CPoolObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CPoolObjectSwigImpl_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public new uint GetCObjectType() {
    uint ret = ModulePINVOKE.CPoolObjectSwigImpl_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPoolObjectSwigImpl_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CPoolObjectSwigImpl_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null for a zero native pointer; otherwise the CString owns its native string.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CPoolObjectSwigImpl_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward straight to the native object with no managed-side
  /// counting.
  /// </summary>
  public new void Acquire() {
    ModulePINVOKE.CPoolObjectSwigImpl_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new void Release() {
    ModulePINVOKE.CPoolObjectSwigImpl_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new int GetReferences() {
    int ret = ModulePINVOKE.CPoolObjectSwigImpl_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
