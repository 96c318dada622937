/*
 * Wraps a native subtitle media object, a kind of CPackageMedia, that exposes subtitle properties,
 * accepts subtitle routes, writes subtitle samples and gets or sets a first sample. The
 * constructor gives the base class the pointer converted by CPackageSubtitleMedia_SWIGUpcast,
 * while this class keeps its own typed pointer for its own calls. Returned objects are new owning
 * wrappers, or null for a zero pointer.
 */
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CPackageSubtitleMedia : CPackageMedia {
  private HandleRef swigCPtr;
  /// <summary>
  /// Both pointers refer to one native object, seen as the base type and as this type. They share
  /// the inherited ownership flag.
  /// </summary>
  public CPackageSubtitleMedia(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageSubtitleMedia_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPackageSubtitleMedia obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Clearing the inherited flag before the delete makes base.Dispose skip its own delete and
        // only zero its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageSubtitleMedia(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CPackageSubtitleMedia dibObject) {
  }

  public static CPackageSubtitleMedia Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // The extra reference balances the ownership given to the new wrapper. No type check is made,
    // so the object must really be subtitle media.
    dibObject.Acquire();
    CPackageSubtitleMedia dc = new CPackageSubtitleMedia(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dc);
    return dc;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public virtual CSubtitleProperties GetProperties() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageSubtitleMedia_GetProperties(swigCPtr);
    // A zero pointer yields null; otherwise the caller owns the returned properties wrapper.
    CSubtitleProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result AddRoute(CPackageSubtitleRoute route) {
    // Passes the route's subtitle-typed pointer rather than its base-typed one, matching the
    // native signature.
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageSubtitleMedia_AddRoute(swigCPtr, CPackageSubtitleRoute.getCPtr(route)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteSample(CSubtitleSample sample) {
    Result ret = new Result(ModulePINVOKE.CPackageSubtitleMedia_WriteSample(swigCPtr, CSubtitleSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSubtitleSample GetFirstSample() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageSubtitleMedia_GetFirstSample(swigCPtr);
    CSubtitleSample ret = (cPtr == global::System.IntPtr.Zero) ? null : new CSubtitleSample(cPtr, true);
    CSubtitleSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFirstSample(CSubtitleSample first_sample) {
    // A null first_sample is passed as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CPackageSubtitleMedia_SetFirstSample(swigCPtr, CSubtitleSample.getCPtr(first_sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
