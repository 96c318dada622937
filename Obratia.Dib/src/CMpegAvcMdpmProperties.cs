/*
 * Wraps a native properties object built from an MDPM user data message, and exposes its
 * GetProperties call and its Type code to managed code. The wrapper keeps its own pointer, while
 * the base class receives the upcast pointer. Dispose deletes the native object at most once and
 * then hands over to the base.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpegAvcMdpmProperties : CMediaPropertiesExtension {
  private HandleRef swigCPtr;
  
  /// <summary>
  /// The base receives the pointer converted by the native upcast, while swigCPtr keeps the
  /// original pointer for the calls specific to this class.
  /// </summary>
  public CMpegAvcMdpmProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpegAvcMdpmProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegAvcMdpmProperties obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// swigCMemOwn is inherited from the base and is cleared before the delete. Repeated calls
  /// therefore delete at most once, and base.Dispose runs with the flag already false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAvcMdpmProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpegAvcMdpmProperties dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise it calls Acquire on the source and wraps the source's
  /// interface pointer in a new wrapper that deletes that pointer on Dispose.
  /// </summary>
  public new static CMpegAvcMdpmProperties Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CMpegAvcMdpmProperties retObject = new CMpegAvcMdpmProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retObject);
    return retObject;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public CMpegAvcMdpmProperties(SWIGTYPE_p_Obratia__Dib__CMpegAvcMdpmUserDataMessage mdpm) : this(ModulePINVOKE.new_CMpegAvcMdpmProperties(SWIGTYPE_p_Obratia__Dib__CMpegAvcMdpmUserDataMessage.getCPtr(mdpm)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMpegAvcMdpmProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from the native module when the type initializes.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpegAvcMdpmProperties_Type_get();
}

}
