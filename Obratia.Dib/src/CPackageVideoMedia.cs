/*
 * Wraps a native video media object, a kind of CPackageMedia, that exposes video properties,
 * accepts video routes, writes video samples and gets or sets a first sample. The base class holds
 * the pointer converted by CPackageVideoMedia_SWIGUpcast, while this class keeps its own typed
 * pointer for its own calls. Returned objects are new owning wrappers, or null for a zero pointer.
 */
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CPackageVideoMedia : CPackageMedia {
  private HandleRef swigCPtr;
  /// <summary>
  /// Both pointers refer to one native object and share the inherited ownership flag.
  /// </summary>
  public CPackageVideoMedia(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageVideoMedia_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPackageVideoMedia obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Clearing the inherited flag first stops base.Dispose from deleting the native object
        // again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageVideoMedia(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CPackageVideoMedia dibObject) {
  }

  public static CPackageVideoMedia Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // The extra reference balances the ownership given to the new wrapper. No type check is made,
    // so the object must really be video media.
    dibObject.Acquire();
    CPackageVideoMedia dc = new CPackageVideoMedia(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dc);
    return dc;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public virtual CVideoProperties GetProperties() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageVideoMedia_GetProperties(swigCPtr);
    // A zero pointer yields null; otherwise the caller owns the returned properties wrapper.
    CVideoProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result AddRoute(CPackageVideoRoute route) {
    // Sends the route's video-typed pointer, matching the native signature.
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageVideoMedia_AddRoute(swigCPtr, CPackageVideoRoute.getCPtr(route)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteSample(CVideoSample sample) {
    Result ret = new Result(ModulePINVOKE.CPackageVideoMedia_WriteSample(swigCPtr, CVideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVideoSample GetFirstSample() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageVideoMedia_GetFirstSample(swigCPtr);
    CVideoSample ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoSample(cPtr, true);
    CVideoSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFirstSample(CVideoSample first_sample) {
    // A null first_sample is passed as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CPackageVideoMedia_SetFirstSample(swigCPtr, CVideoSample.getCPtr(first_sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
