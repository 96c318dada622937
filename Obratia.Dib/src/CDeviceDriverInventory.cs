/*
 * Exposes a native catalogue of device driver factories, mostly through static calls that send no
 * instance pointer, so they work without any CDeviceDriverInventory object. Each wrapped result
 * carries an ownership flag that decides whether disposing it deletes native memory. Created
 * drivers belong to the caller, while the factory list and individual factories are borrowed.
 * Every call checks ModulePINVOKE.SWIGPendingException afterward and rethrows. The instance
 * members follow the same CObject wrapper pattern as the factory class.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CDeviceDriverInventory : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CDeviceDriverInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDeviceDriverInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDeviceDriverInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // An instance built with cMemoryOwn true and a non-zero handle has its flag cleared and
        // then throws MethodAccessException. Any other instance just has its handle zeroed, if it
        // is not zero already.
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
                HandleRef p = new HandleRef(this, ModulePINVOKE.CDeviceDriverInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
                return p;
	}

/// <summary>
/// A zero result yields null rather than a wrapper. Otherwise the caller owns the driver, and
/// disposing it calls delete_CDeviceDriver.
/// </summary>
public static CDeviceDriver CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CDeviceDriverInventory_CreateInstance(type);
    CDeviceDriver ret = (cPtr == IntPtr.Zero) ? null : new CDeviceDriver(cPtr, true);
    CDeviceDriver.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CDeviceDriver_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CDeviceDriverInventory_GetFactories();
    // The list wrapper is built with ownership false, so disposing it leaves the native list in
    // place.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CDeviceDriver_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CDeviceDriver_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public static CDeviceDriverComponentFactory GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CDeviceDriverInventory_GetFactory(type);
    // The factory is wrapped without ownership, so its Dispose never takes the throwing branch.
    // Looking up the same type twice gives two separate wrappers over one native factory.
    CDeviceDriverComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CDeviceDriverComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public static void RestrictAccess(CFourList accessList) {
    ModulePINVOKE.CDeviceDriverInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

public static void RemoveFactory(CDeviceDriverComponentFactory factory) {
    // A null factory is sent as a zero pointer through CDeviceDriverComponentFactory.getCPtr.
    ModulePINVOKE.CDeviceDriverInventory_RemoveFactory(CDeviceDriverComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

public uint GetCObjectType() {
    // The instance members from here on need swigCPtr to point at a native object, unlike the
    // static calls above.
    uint ret = ModulePINVOKE.CDeviceDriverInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDeviceDriverInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDeviceDriverInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CDeviceDriverInventory_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public void Acquire() {
    ModulePINVOKE.CDeviceDriverInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

public void Release() {
    ModulePINVOKE.CDeviceDriverInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

public int GetReferences() {
    int ret = ModulePINVOKE.CDeviceDriverInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

}

}
