/*
 * Wraps a native filter component factory as a CObject. It exposes the factory's type query, hash,
 * string form and reference counting by forwarding to ModulePINVOKE with swigCPtr. Each forwarded
 * call rethrows any pending native exception, except GetInterfaceCPtr, which passes the raw handle
 * straight through.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMediaFilterComponentFactory : CObject, System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether this wrapper is responsible for the native object; set only by the constructor.
  /// </summary>
  protected bool swigCMemOwn;

  public CMediaFilterComponentFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMediaFilterComponentFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the garbage collector's thread with disposing false, reaching the same cleanup as an
  /// explicit Dispose.
  /// </summary>
  ~CMediaFilterComponentFactory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after disposal keeps the finalizer from running the cleanup a
    // second time.
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// When the wrapper does not own the native object, disposal only zeroes the handle, and later
  /// disposals then do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor completion; the returned HandleRef names this wrapper so it stays reachable
  /// while the pointer is in use.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    HandleRef ret = new HandleRef(this, ModulePINVOKE.CMediaFilterComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMediaFilterComponentFactory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMediaFilterComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMediaFilterComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterComponentFactory_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native object's reference count, which is
  /// separate from the swigCPtr ownership flag used by Dispose.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMediaFilterComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMediaFilterComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMediaFilterComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
