/*
 * Wraps a native audio route that links a package container to an audio media object, using the
 * same handle, ownership and disposal pattern as the media wrapper. The public constructor creates
 * the native route and owns it. GetMedia returns a new owning wrapper for the media the route
 * refers to.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CPackageAudioRoute : CPackageRoute {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the upcast pointer, while this class keeps the original pointer for
  /// its own native calls.
  /// </summary>
  public CPackageAudioRoute(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageAudioRoute_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPackageAudioRoute obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Deletes the native route only while this wrapper owns it, then clears the handle so later
    // calls pass zero, then hands off to the base cleanup.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageAudioRoute(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  public static void AutoUpcast(ref CPackageAudioRoute dibObject) {
  }
  
  public static CPackageAudioRoute Upcast(CObject dibObject)
  {
      if (dibObject == null)
          return null;
      dibObject.Acquire();
      CPackageAudioRoute autoExpressionUpcast = new CPackageAudioRoute(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref autoExpressionUpcast);
      return autoExpressionUpcast;
  }
  
  public object DebugProperties
  {
      get
      {
          return Module.DebugProperties.Create(this);
      }
  }

  /// <summary>
  /// A null container or media is passed as a zero handle, and any pending native exception is
  /// thrown once construction returns.
  /// </summary>
  public CPackageAudioRoute(CPackageContainer container, CPackageAudioMedia media) : this(ModulePINVOKE.new_CPackageAudioRoute(CPackageContainer.getCPtr(container), CPackageAudioMedia.getCPtr(media)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CPackageAudioMedia GetMedia() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageAudioRoute_GetMedia(swigCPtr);
    // Each call builds a new owning wrapper, so two calls give two distinct managed objects over
    // the returned pointer.
    CPackageAudioMedia ret = (cPtr == global::System.IntPtr.Zero) ? null : new CPackageAudioMedia(cPtr, true);
    CPackageAudioMedia.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
