/*
 * Wraps a native properties object that holds an MPEG-4 sample description. Each call goes through
 * ModulePINVOKE, and afterwards any pending native exception is rethrown as a .NET exception. An
 * instance is built around an existing pointer, by Upcast from another CObject, or from a
 * CMpeg4SampleDescription. Dispose releases the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{

public class CMpeg4SampleDescriptionProperties : CMediaPropertiesExtension {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by CMpeg4SampleDescriptionProperties_SWIGUpcast,
  /// while this class keeps the unconverted pointer for its own native calls.
  /// </summary>
  public CMpeg4SampleDescriptionProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4SampleDescriptionProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(CMpeg4SampleDescriptionProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected  override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the native delete, so a second Dispose skips the delete. The
        // handle is zeroed afterwards, and the base Dispose runs whether or not a handle was
        // present.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4SampleDescriptionProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CMpeg4SampleDescriptionProperties dibObject) {
  }

  public static new CMpeg4SampleDescriptionProperties Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // The source is acquired first, and the returned wrapper is created with ownership set, so
    // disposing it calls the native delete.
    dibObject.Acquire();
    CMpeg4SampleDescriptionProperties rvObject = new CMpeg4SampleDescriptionProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref rvObject);
    return rvObject;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CMpeg4SampleDescriptionProperties(CMpeg4SampleDescription description) : this(ModulePINVOKE.new_CMpeg4SampleDescriptionProperties(CMpeg4SampleDescription.getCPtr(description)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4SampleDescription GetSampleDescription() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4SampleDescriptionProperties_GetSampleDescription(swigCPtr);
    // A zero pointer yields null; otherwise the caller gets a wrapper that owns the returned
    // pointer.
    CMpeg4SampleDescription ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4SampleDescription(cPtr, true);
    CMpeg4SampleDescription.AutoUpcast(ref ret); 
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSampleDescription(CMpeg4SampleDescription description) {
    Result ret = new Result(ModulePINVOKE.CMpeg4SampleDescriptionProperties_SetSampleDescription(swigCPtr, CMpeg4SampleDescription.getCPtr(description)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMpeg4SampleDescriptionProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static uint Type = ModulePINVOKE.CMpeg4SampleDescriptionProperties_Type_get();
}

}
