/*
 * Wraps a native device driver object for managed callers. Each method passes the stored native
 * pointer to a ModulePINVOKE entry point, then checks ModulePINVOKE.SWIGPendingException and
 * rethrows before returning. The object is held through two pointers: swigCPtr keeps the derived
 * pointer, and the base constructor gets the pointer converted by CDeviceDriver_SWIGUpcast.
 * Dispose clears swigCPtr first and then hands over to base.Dispose. A driver can come from
 * CDeviceDriverInventory.CreateInstance or from Upcast, is started with a listener, lists its
 * devices by index and is stopped with Stop.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CDeviceDriver : IProperties, CObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class is given the converted pointer, while swigCPtr keeps the unconverted one that
  /// every call in this class sends to native code.
  /// </summary>
  public CDeviceDriver(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDeviceDriver_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDeviceDriver obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer wherever a
    // caller passes null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before delete_CDeviceDriver runs, so a second Dispose cannot delete
        // the same object again. The handle is then zeroed, so later calls skip this block
        // entirely.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDeviceDriver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

	[EditorBrowsable(EditorBrowsableState.Never)]
	HandleRef CObject.GetInterfaceCPtr() {
                HandleRef p = new HandleRef(this, ModulePINVOKE.CDeviceDriver_CObject_GetInterfaceCPtr(swigCPtr.Handle));
                return p;
	}

public static void AutoUpcast(ref CDeviceDriver dibObject) {
}

public static CDeviceDriver Upcast(CObject dibObject) {
	if (dibObject == null)
		return null;

	// The new wrapper is built as owner, so disposing it calls delete_CDeviceDriver. Acquire is
	// called on the source first, so the native object gets an Acquire for that second wrapper in
	// addition to whatever dibObject already holds.
	dibObject.Acquire();
	CDeviceDriver upCastObject = new CDeviceDriver(dibObject.GetInterfaceCPtr().Handle, true);
	AutoUpcast(ref upCastObject);

	return upCastObject;
}

public
 object DebugProperties {
    get {
        return Module.DebugProperties.Create(this);
    }
}

public virtual CString GetName() {
    IntPtr cPtr = ModulePINVOKE.CDeviceDriver_GetName(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    // If an error was recorded during the native call, it is rethrown here, after the returned
    // pointer has already been wrapped.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual int GetDeviceCount() {
    int ret = ModulePINVOKE.CDeviceDriver_GetDeviceCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual Result GetDevice(int index, out CDevice device) {
    // An unmanaged 8-byte slot receives the device pointer. It is zeroed first, so if the native
    // call writes nothing, device comes out null.
    IntPtr __device = Marshal.AllocHGlobal(8);
    HandleRef deviceRef = new HandleRef(__device, __device);
    Marshal.WriteIntPtr(__device, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CDeviceDriver_GetDevice(swigCPtr, index, deviceRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // The finally block runs even when a pending exception is rethrown, so the slot is freed and
      // device is still assigned. A non-zero pointer becomes an owning CDevice.
      IntPtr deviceValue = Marshal.ReadIntPtr(__device);
      Marshal.FreeHGlobal(__device);
      device = (deviceValue == IntPtr.Zero) ? null : new CDevice(deviceValue, true);
    }
 }

public virtual Result Start(IDeviceDriverDelegate listener) {
    // A null listener reaches native code as a zero pointer. CDeviceInventory derives from
    // IDeviceDriverDelegate, so an inventory can be passed here.
    Result ret = new Result(ModulePINVOKE.CDeviceDriver_Start(swigCPtr, IDeviceDriverDelegate.getCPtr(listener)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual void Stop() {
    ModulePINVOKE.CDeviceDriver_Stop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDeviceDriver_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDeviceDriver_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDeviceDriver_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CDeviceDriver_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public void Acquire() {
    ModulePINVOKE.CDeviceDriver_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

public void Release() {
    ModulePINVOKE.CDeviceDriver_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

public int GetReferences() {
    int ret = ModulePINVOKE.CDeviceDriver_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

}

}
