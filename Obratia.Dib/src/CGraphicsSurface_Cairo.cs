/*
 * Wraps a native Cairo-backed graphics surface built from stride, length, width and height. It
 * exposes the surface's size, the raw Cairo surface pointer and a lock/unlock pair. Each call
 * passes the Cairo-typed handle and rethrows any pending native error as a managed exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CGraphicsSurface_Cairo : CGraphicsSurface {
  private HandleRef swigCPtr;
  public static readonly uint Type = ModulePINVOKE.CGraphicsSurface_Cairo_Type_get();

  public CGraphicsSurface_Cairo(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CGraphicsSurface_Cairo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGraphicsSurface_Cairo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CGraphicsSurface_Cairo() {
    Dispose();
  }

  /// <summary>
  /// Deletes only while it owns the native surface and zeroes its handle so repeat calls skip
  /// deletion. It then lets the base dispose its upcast handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CGraphicsSurface_Cairo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public CGraphicsSurface_Cairo(int stride, int length, int width, int height) : this(ModulePINVOKE.new_CGraphicsSurface_Cairo(stride, length, width, height), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CGraphicsSurface_Cairo_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The size comes back as an owned Area32 value wrapper.
  /// </summary>
  public override Area32 GetSize() {
    Area32 ret = new Area32(ModulePINVOKE.CGraphicsSurface_Cairo_GetSize(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Cairo surface wrapper is borrowed, so disposing it never destroys the surface. A zero
  /// pointer gives null.
  /// </summary>
  public SWIGTYPE_p__cairo_surface GetSurface() {
    IntPtr cPtr = ModulePINVOKE.CGraphicsSurface_Cairo_GetSurface(swigCPtr);
    SWIGTYPE_p__cairo_surface ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p__cairo_surface(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Lock() {
    Result ret = new Result(ModulePINVOKE.CGraphicsSurface_Cairo_Lock(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlock returns nothing, so a native failure here surfaces only through the pending-exception
  /// check. Lock, by contrast, also reports a Result.
  /// </summary>
  public override void Unlock() {
    ModulePINVOKE.CGraphicsSurface_Cairo_Unlock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
