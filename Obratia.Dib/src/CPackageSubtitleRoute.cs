/*
 * Wraps a native subtitle route, a CPackageRoute bound to a CPackageSubtitleMedia, adding a typed
 * constructor and a GetMedia that returns subtitle media. Sample flow and segment control come
 * from CPackageRoute, which holds the base-typed pointer produced by
 * CPackageSubtitleRoute_SWIGUpcast.
 */
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CPackageSubtitleRoute : CPackageRoute {
  private HandleRef swigCPtr;
  /// <summary>
  /// The base keeps the converted pointer for the inherited calls, and this class keeps the
  /// original for its own. Both share one ownership flag.
  /// </summary>
  public CPackageSubtitleRoute(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageSubtitleRoute_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPackageSubtitleRoute obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Cleared before the delete, so CPackageRoute.Dispose sees it false and only zeroes its
        // handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageSubtitleRoute(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CPackageSubtitleRoute dibObject) {
  }

  public static CPackageSubtitleRoute Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CPackageSubtitleRoute dc = new CPackageSubtitleRoute(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dc);
    return dc;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The new native route is owned by this wrapper. A null container or media becomes a zero
  /// pointer.
  /// </summary>
  public  CPackageSubtitleRoute(CPackageContainer container, CPackageSubtitleMedia media) : this(ModulePINVOKE.new_CPackageSubtitleRoute(CPackageContainer.getCPtr(container), CPackageSubtitleMedia.getCPtr(media)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the non-virtual CPackageRoute.GetMedia, so which method runs depends on the static type
  /// of the reference. This one returns a new owning subtitle-media wrapper.
  /// </summary>
  public CPackageSubtitleMedia GetMedia() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageSubtitleRoute_GetMedia(swigCPtr);
    CPackageSubtitleMedia ret = (cPtr == global::System.IntPtr.Zero) ? null : new CPackageSubtitleMedia(cPtr, true);
    CPackageSubtitleMedia.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
