/*
 * Wraps a native component factory for fan-out converters as a reference-counted CObject. Each
 * call forwards the stored pointer to ModulePINVOKE and rethrows any exception the native side
 * left pending. The inventory's GetFactory hands these out without ownership, so disposing such an
 * instance only zeroes its pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Obratia.Dib {

public class CAudioFanOutConverterComponentFactory : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for the native object; set in the constructor and
  /// cleared by the first owning Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  public CAudioFanOutConverterComponentFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioFanOutConverterComponentFactory obj) {
    if (obj != null)
      return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Finalizer path: runs Dispose(false) when the wrapper is collected without having been
  /// disposed.
  /// </summary>
  ~CAudioFanOutConverterComponentFactory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// With ownership the flag is cleared before the exception, so a second call passes and zeroes
  /// the pointer. Without ownership only the pointer is zeroed, and the native object is left
  /// alone.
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

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAudioFanOutConverterComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAudioFanOutConverterComponentFactory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioFanOutConverterComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAudioFanOutConverterComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAudioFanOutConverterComponentFactory_ToString(swigCPtr);
    // The string is owned by the new CString wrapper; a zero pointer gives null.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences work on the native reference count. The Upcast methods of
  /// the converter and filter classes call Acquire through CObject before they take ownership.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAudioFanOutConverterComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAudioFanOutConverterComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAudioFanOutConverterComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
