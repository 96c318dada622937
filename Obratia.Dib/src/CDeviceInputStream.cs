/*
 * Wraps a native input stream on top of CDeviceStream. The constructor gives the base a converted
 * pointer and keeps the original for its own calls. Dispose deletes through
 * delete_CDeviceInputStream first, then lets the base class clean up its pointer. A stream is
 * started with a consumer and stopped with Stop, and each call rethrows any pending native
 * exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CDeviceInputStream : CDeviceStream {
  private HandleRef swigCPtr;

  public CDeviceInputStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDeviceInputStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDeviceInputStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The flag is cleared before the native delete so a repeated Dispose cannot delete
          // twice.
          ModulePINVOKE.delete_CDeviceInputStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

public static void AutoUpcast(ref CDeviceInputStream dibObject) {
}

public static CDeviceInputStream Upcast(CObject dibObject) {
	if (dibObject == null)
		return null;

	// As in the other Upcast methods, the source is acquired before an owning wrapper is built
	// over its interface pointer.
	dibObject.Acquire();
	CDeviceInputStream upCastObject = new CDeviceInputStream(dibObject.GetInterfaceCPtr().Handle, true);
	AutoUpcast(ref upCastObject);

	return upCastObject;
}

public
 object DebugProperties {
    get {
        return Module.DebugProperties.Create(this);
    }
}

/// <summary>
/// This value is read once from native code when the class is initialized, so every later use sees
/// the same number.
/// </summary>
public static readonly uint Type = ModulePINVOKE.CDeviceInputStream_Type_get();
public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDeviceInputStream_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public virtual Result Start(IDeviceStreamConsumer consumer) {
    // A null consumer is sent to native code as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CDeviceInputStream_Start(swigCPtr, IDeviceStreamConsumer.getCPtr(consumer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
}

public override void Stop() {
    ModulePINVOKE.CDeviceInputStream_Stop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
}

}

}
