/*
 * Wraps a native audio media object, held by pointer, so managed code can read its audio
 * properties, attach routes, and write or read samples. Each method passes the stored handle to a
 * native entry point. It wraps any returned pointer in a new managed object, then rethrows any
 * exception the native side left pending before returning.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CPackageAudioMedia : CPackageMedia {
  /// <summary>
  /// Pointer to the native object as this class sees it; the base class receives the upcast pointer
  /// instead, and this handle is reset to zero on dispose.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Passing true for cMemoryOwn makes this wrapper responsible for deleting the native object in
  /// Dispose.
  /// </summary>
  public CPackageAudioMedia(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageAudioMedia_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPackageAudioMedia obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer rather than
    // causing a managed null dereference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock and the zero check make a repeated Dispose do nothing at this level, and the
    // ownership flag is cleared before the delete, so the native object is deleted at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageAudioMedia(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class runs its own cleanup even when this handle was already cleared.
      base.Dispose(disposing);
    }
  }
  
  public static void AutoUpcast(ref CPackageAudioMedia dibObject) {
  }
  
  public static CPackageAudioMedia Upcast(CObject dibObject)
  {
      if (dibObject == null)
          return null;
      // A null source returns null with no native call; otherwise Acquire runs on the source
      // before an owning wrapper is built over its interface pointer.
      dibObject.Acquire();
      CPackageAudioMedia autoExpressionUpcast = new CPackageAudioMedia(dibObject.GetInterfaceCPtr().Handle, true);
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

  public virtual CAudioProperties GetProperties() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageAudioMedia_GetProperties(swigCPtr);
    // A zero pointer becomes null; otherwise the caller gets a new wrapper that owns the returned
    // native object.
    CAudioProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    // The pending-exception check comes after the wrap, so a native failure surfaces as a managed
    // exception instead of a returned value.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddRoute(CPackageAudioRoute route) {
    // A null route is sent as a zero handle, and the native result code comes back wrapped in an
    // owning Result.
    Result ret = new Result(ModulePINVOKE.CPackageAudioMedia_AddRoute(swigCPtr, CPackageAudioRoute.getCPtr(route)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteSample(CAudioSample sample) {
    Result ret = new Result(ModulePINVOKE.CPackageAudioMedia_WriteSample(swigCPtr, CAudioSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioSample GetFirstSample() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageAudioMedia_GetFirstSample(swigCPtr);
    CAudioSample ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioSample(cPtr, true);
    CAudioSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFirstSample(CAudioSample first_sample) {
    Result ret = new Result(ModulePINVOKE.CPackageAudioMedia_SetFirstSample(swigCPtr, CAudioSample.getCPtr(first_sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
