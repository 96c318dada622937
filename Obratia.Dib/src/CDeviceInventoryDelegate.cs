/*
 * Wraps a native delegate object that CDeviceInventory.AddDelegate and RemoveDelegate accept;
 * DevicesChanged forwards a driver to it. The wrapper owns its pointer only when built with
 * cMemoryOwn true, and in that case Dispose calls delete_CDeviceInventoryDelegate once. The
 * finalizer and the public Dispose both end in the same locked Dispose(bool). Upcast turns any
 * CObject into this type by acquiring it and wrapping its interface pointer.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CDeviceInventoryDelegate : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CDeviceInventoryDelegate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDeviceInventoryDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CDeviceInventoryDelegate() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete and the handle is zeroed after it, so a second
        // Dispose finds nothing left to do.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDeviceInventoryDelegate(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

	[EditorBrowsable(EditorBrowsableState.Never)]
	HandleRef CObject.GetInterfaceCPtr() {
                HandleRef p = new HandleRef(this, ModulePINVOKE.CDeviceInventoryDelegate_CObject_GetInterfaceCPtr(swigCPtr.Handle));
                return p;
	}

public static void AutoUpcast(ref CDeviceInventoryDelegate dibObject) {
}

/// <summary>
/// A null input returns null without calling Acquire. Otherwise the source is acquired, and the
/// owning wrapper built over its interface pointer calls delete_CDeviceInventoryDelegate when it is
/// disposed.
/// </summary>
public static CDeviceInventoryDelegate Upcast(CObject dibObject) {
	if (dibObject == null)
		return null;

	dibObject.Acquire();
	CDeviceInventoryDelegate upCastObject = new CDeviceInventoryDelegate(dibObject.GetInterfaceCPtr().Handle, true);
	AutoUpcast(ref upCastObject);

	return upCastObject;
}

public
 object DebugProperties {
    get {
        return Module.DebugProperties.Create(this);
    }
}

public virtual void DevicesChanged(CDeviceDriver driver) {
    // A null driver is sent to the native delegate as a zero pointer through
    // CDeviceDriver.getCPtr.
    ModulePINVOKE.CDeviceInventoryDelegate_DevicesChanged(swigCPtr, CDeviceDriver.getCPtr(driver));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDeviceInventoryDelegate_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDeviceInventoryDelegate_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDeviceInventoryDelegate_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CDeviceInventoryDelegate_ToString(swigCPtr);
    // A zero pointer gives null; otherwise the returned CString owns the native string.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public void Acquire() {
    // Upcast calls Acquire on its source through the CObject interface before building an owning
    // wrapper.
    ModulePINVOKE.CDeviceInventoryDelegate_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

public void Release() {
    ModulePINVOKE.CDeviceInventoryDelegate_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

public int GetReferences() {
    int ret = ModulePINVOKE.CDeviceInventoryDelegate_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

}

}
