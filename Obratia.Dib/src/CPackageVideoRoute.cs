/*
 * Wraps a native video route object for managed code, holding its own native pointer next to the
 * base route's converted pointer. A route is obtained from the constructor that builds one from a
 * container and video media, from Upcast over an existing object, or from a raw pointer. Dispose
 * deletes the native object only when this wrapper owns it, then hands off to the base class.
 * After each native call, a pending native error is rethrown as a managed exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CPackageVideoRoute : CPackageRoute {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted by the upcast call, while swigCPtr keeps the
  /// unconverted pointer that this class's own native calls use.
  /// </summary>
  public CPackageVideoRoute(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageVideoRoute_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CPackageVideoRoute obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Clearing swigCMemOwn before the delete and zeroing swigCPtr afterwards means a second
      // Dispose skips both steps and still reaches the base Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageVideoRoute(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CPackageVideoRoute dibObject) {
  }

  public static CPackageVideoRoute Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // dibObject is acquired before a wrapper that owns the pointer (true) is built.
    dibObject.Acquire();
    CPackageVideoRoute ret = new CPackageVideoRoute(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public new object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CPackageVideoRoute(CPackageContainer container, CPackageVideoMedia media) : this(ModulePINVOKE.new_CPackageVideoRoute(CPackageContainer.getCPtr(container), CPackageVideoMedia.getCPtr(media)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new CPackageVideoMedia GetMedia() {
    IntPtr cPtr = ModulePINVOKE.CPackageVideoRoute_GetMedia(swigCPtr);
    // A zero native pointer gives null; otherwise the media wrapper owns its pointer.
    CPackageVideoMedia ret = (cPtr == IntPtr.Zero) ? null : new CPackageVideoMedia(cPtr, true);
    CPackageVideoMedia.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
