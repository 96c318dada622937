/*
 * Wraps a native component factory object and exposes the CObject operations: type queries, hash
 * code, string form, Acquire and Release, and the CObject interface pointer. Each call forwards
 * the stored pointer to ModulePINVOKE and rethrows any exception the native side recorded.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class CAudioFilterComponentFactory : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides how Dispose behaves; the pointer is kept as given.
  /// </summary>
  public CAudioFilterComponentFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioFilterComponentFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Explicit CObject member, hidden from editor completion lists. It returns the interface pointer
  /// that CAudioFilter.Upcast wraps, which is obtained natively from this object's pointer.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAudioFilterComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The finalizer runs Dispose(false) for wrappers that were never disposed explicitly.
  /// </summary>
  ~CAudioFilterComponentFactory() {
    Dispose(false);
  }

  /// <summary>
  /// Calling SuppressFinalize after explicit disposal keeps the finalizer from running Dispose
  /// again.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // No native delete is exposed, so disposing an owning wrapper throws
        // MethodAccessException. The flag is cleared first and the pointer kept, so a second call
        // finds the flag false and just zeroes the handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAudioFilterComponentFactory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioFilterComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAudioFilterComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAudioFilterComponentFactory_ToString(swigCPtr);
    // Returns an owning CString, or null for a zero pointer.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native Acquire; CAudioFilter.Upcast calls Acquire through CObject before
  /// taking ownership of an interface pointer.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAudioFilterComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAudioFilterComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAudioFilterComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
