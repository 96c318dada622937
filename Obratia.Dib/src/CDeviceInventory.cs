/*
 * Wraps a native device inventory that derives from IDeviceDriverDelegate. It can therefore be
 * handed to CDeviceDriver.Start, and it forwards DevicesChanged to native code. Most of its calls
 * are static: adding and removing CDeviceInventoryDelegate objects, filling a caller-supplied
 * device list for a numeric type, and opening a device stream by identifier. Every native call is
 * followed by a check that rethrows any pending native exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CDeviceInventory : IDeviceDriverDelegate {
  private HandleRef swigCPtr;

  public CDeviceInventory(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDeviceInventory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDeviceInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDeviceInventory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

public static Result AddDelegate(CDeviceInventoryDelegate delegate_) {
    // A null delegate is sent as a zero pointer through CDeviceInventoryDelegate.getCPtr.
    Result ret = new Result(ModulePINVOKE.CDeviceInventory_AddDelegate(CDeviceInventoryDelegate.getCPtr(delegate_)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public static void RemoveDelegate(CDeviceInventoryDelegate delegate_) {
    ModulePINVOKE.CDeviceInventory_RemoveDelegate(CDeviceInventoryDelegate.getCPtr(delegate_));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

public static Result GetDevices(uint type, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDevice_t devices) {
    // Native code fills the list the caller passes in, and only the Result comes back.
    Result ret = new Result(ModulePINVOKE.CDeviceInventory_GetDevices(type, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDevice_t.getCPtr(devices)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public static Result GetDeviceStream(CString identifier, out CDeviceStream stream) {
    // This uses the same out-pointer steps as CDeviceDriver.GetDevice: a zeroed 8-byte slot, read
    // and freed in finally. As a result, stream is set even when an exception is rethrown, and it
    // is null when nothing was written.
    IntPtr __stream = Marshal.AllocHGlobal(8);
    HandleRef streamRef = new HandleRef(__stream, __stream);
    Marshal.WriteIntPtr(__stream, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CDeviceInventory_GetDeviceStream(CString.getCPtr(identifier), streamRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr streamValue = Marshal.ReadIntPtr(__stream);
      Marshal.FreeHGlobal(__stream);
      stream = (streamValue == IntPtr.Zero) ? null : new CDeviceStream(streamValue, true);
      CDeviceStream.AutoUpcast(ref stream);
    }
 }

public override void DevicesChanged(CDeviceDriver driver) {
    // The native inventory receives the driver's derived pointer, or zero when driver is null.
    ModulePINVOKE.CDeviceInventory_DevicesChanged(swigCPtr, CDeviceDriver.getCPtr(driver));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

}

}
