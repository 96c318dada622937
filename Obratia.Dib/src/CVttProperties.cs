/*
 * Wraps a native object reached through a handle and exposes header enumeration, region lookup and
 * property export, each done by passing the stored handle to a ModulePINVOKE entry point. The
 * constructor gives the base class the pointer returned by the upcast call and keeps the original
 * pointer for its own calls, so both wrappers refer to one native object. After every native call,
 * an exception left pending by the native side is rethrown before any result is returned. Dispose
 * deletes the native object only when this wrapper owns it, then passes control to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CVttProperties : CMediaPropertiesExtension {
  /// <summary>
  /// Pointer used by this class's own calls, while the base class holds the pointer returned by
  /// CVttProperties_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  public CVttProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVttProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVttProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // The flag is cleared before the delete, and the handle is zeroed afterwards, so a repeated
      // Dispose cannot delete twice. The base still runs every time.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVttProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast (ref CVttProperties dibObject) {
  }

  public static CVttProperties Upcast(CObject dibObject) {
    if (null == dibObject) {
      return null;
    }
    // Acquire is called on the source before the wrapper is built. The wrapper is created as
    // owner, so its Dispose will call delete_CVttProperties.
    dibObject.Acquire ();
    CVttProperties dibCastObject = new CVttProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast (ref dibCastObject);
return dibCastObject;
  }
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }


  public CVttProperties(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVttObject_t head) : this(ModulePINVOKE.new_CVttProperties(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVttObject_t.getCPtr(head)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVttObject_t GetHeaders() {
    IntPtr cPtr = ModulePINVOKE.CVttProperties_GetHeaders(swigCPtr);
    // A zero pointer yields null. Otherwise the enumerator wrapper is created with ownership
    // false.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVttObject_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVttObject_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetRegions(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CVttRegion_t regions) {
    Result ret = new Result(ModulePINVOKE.CVttProperties_GetRegions(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CVttRegion_t.getCPtr(regions)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CVttProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Type code read once from the native side when the class is first initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CVttProperties_Type_get();
}

}
