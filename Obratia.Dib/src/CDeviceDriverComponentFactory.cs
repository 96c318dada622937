/*
 * Wraps a native factory object behind the CObject interface. Type queries, hashing, text
 * conversion and reference counting are forwarded to ModulePINVOKE, and each call rethrows any
 * pending native exception. The class holds its own ownership flag and follows the dispose pattern
 * with a finalizer. CDeviceDriverInventory.GetFactory returns non-owning instances of it, and
 * RemoveFactory takes them back.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CDeviceDriverComponentFactory : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CDeviceDriverComponentFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDeviceDriverComponentFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDeviceDriverComponentFactory() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after an explicit Dispose keeps the finalizer from running
  /// Dispose(false) later on the same instance.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // An owning wrapper with a non-zero handle has its flag cleared and then throws
        // MethodAccessException, before its handle is zeroed. A wrapper built with cMemoryOwn
        // false, as GetFactory builds them, skips straight to zeroing the handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

	[EditorBrowsable(EditorBrowsableState.Never)]
	HandleRef CObject.GetInterfaceCPtr() {
                // Returns the pointer converted to the CObject interface. The Upcast methods of
                // other wrapper types read this handle to build a typed wrapper over the same
                // native object.
                HandleRef p = new HandleRef(this, ModulePINVOKE.CDeviceDriverComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
                return p;
	}

public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDeviceDriverComponentFactory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDeviceDriverComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDeviceDriverComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual CString ToString() {
    // A zero pointer gives null; otherwise the CString wrapper owns the returned native string.
    IntPtr cPtr = ModulePINVOKE.CDeviceDriverComponentFactory_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public void Acquire() {
    ModulePINVOKE.CDeviceDriverComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

public void Release() {
    ModulePINVOKE.CDeviceDriverComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

public int GetReferences() {
    int ret = ModulePINVOKE.CDeviceDriverComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

}

}
