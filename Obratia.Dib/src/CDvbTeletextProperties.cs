/*
 * Wraps a native DVB teletext properties object built from a teletext stream descriptor. It
 * exposes the descriptor and fills a property collection, forwarding each call through P/Invoke
 * and rethrowing errors the native side left pending. Disposal deletes the native object only when
 * the wrapper owns it, then clears the pointer before the base class cleans up.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CDvbTeletextProperties : CMediaPropertiesExtension {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the base, and the original pointer is kept for this class's own
  /// native calls.
  /// </summary>
  public CDvbTeletextProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDvbTeletextProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDvbTeletextProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is dropped before the delete, so a second Dispose does not free the object
        // again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDvbTeletextProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

public static void AutoUpcast(ref CDvbTeletextProperties dibObject)
{
}
public static CDvbTeletextProperties Upcast(CObject dibObject)
{
  if(dibObject == null)
  {
    return null;
  }

  // Acquire precedes wrapping because the new wrapper owns the pointer and deletes it when
  // disposed.
  dibObject.Acquire();
  CDvbTeletextProperties returnValue = new CDvbTeletextProperties(dibObject.GetInterfaceCPtr().Handle, true);
  AutoUpcast(ref returnValue);
  return returnValue;
}

public object DebugProperties
{
  get
  {
    return Module.DebugProperties.Create(this);
  }
}

  public CDvbTeletextProperties(CMpeg2DvbTeletextStreamDescriptor descriptor) : this(ModulePINVOKE.new_CDvbTeletextProperties(CMpeg2DvbTeletextStreamDescriptor.getCPtr(descriptor)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2DvbTeletextStreamDescriptor GetDescriptor() {
    IntPtr cPtr = ModulePINVOKE.CDvbTeletextProperties_GetDescriptor(swigCPtr);
    // A zero result maps to null; any other pointer is wrapped as owned.
    CMpeg2DvbTeletextStreamDescriptor ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2DvbTeletextStreamDescriptor(cPtr, true);
    CMpeg2DvbTeletextStreamDescriptor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void GetProperties(CProperties properties) {
    // The native side writes into the collection that properties wraps; a null argument is passed
    // on as a zero handle.
    ModulePINVOKE.CDvbTeletextProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly uint Type = ModulePINVOKE.CDvbTeletextProperties_Type_get();
}

}
