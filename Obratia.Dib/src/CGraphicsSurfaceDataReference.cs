/*
 * Presents a graphics surface as pixel data by wrapping a native reference built from a
 * CGraphicsSurface. It overrides the CPixelDataReference accessors for data pointer, area, length
 * and stride with native calls on this object. Like the context classes, it keeps its own typed
 * handle and releases it before the base releases the converted one.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// CGraphicsSurfaceDataReference
/// </summary>
public class CGraphicsSurfaceDataReference : CPixelDataReference {
  /// <summary>
  /// Typed pointer for this class. The CPixelDataReference base holds the pointer converted by
  /// CGraphicsSurfaceDataReference_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  public CGraphicsSurfaceDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CGraphicsSurfaceDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGraphicsSurfaceDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CGraphicsSurfaceDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CGraphicsSurfaceDataReference dibObject) {
  }


  /// <summary>
  /// Hides the base Upcast so the result is typed as a surface data reference, acquiring first for
  /// the owning wrapper.
  /// </summary>
  new public static CGraphicsSurfaceDataReference Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CGraphicsSurfaceDataReference dibObjectSub = new CGraphicsSurfaceDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibObjectSub);
    return dibObjectSub;
  }
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }
  public static readonly uint Type = ModulePINVOKE.CGraphicsSurfaceDataReference_Type_get();
  /// <summary>
  /// The surface's native pointer is passed to the native constructor, and a null surface passes a
  /// zero pointer. The new reference is owned by this wrapper.
  /// </summary>
  public CGraphicsSurfaceDataReference(CGraphicsSurface surface) : this(ModulePINVOKE.new_CGraphicsSurfaceDataReference__SWIG_1(CGraphicsSurface.getCPtr(surface)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CGraphicsSurfaceDataReference_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CGraphicsSurface GetSurface() {
    IntPtr cPtr = ModulePINVOKE.CGraphicsSurfaceDataReference_GetSurface(swigCPtr);
    // A new owning wrapper on each call. Disposing it runs the native delete for that wrapper
    // without touching this reference's handle.
    CGraphicsSurface ret = (cPtr == IntPtr.Zero) ? null : new CGraphicsSurface(cPtr, true);
    CGraphicsSurface.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the pixel-reference data pointer with this object's native value, returned as is
  /// with no pending-exception check.
  /// </summary>
  public override System.IntPtr GetData() {
    System.IntPtr ret = ModulePINVOKE.CGraphicsSurfaceDataReference_GetData(swigCPtr);
    return ret;
  }

  public override Area32 GetArea() {
    // The Area32 result is created as owner of the returned native value.
    Area32 ret = new Area32(ModulePINVOKE.CGraphicsSurfaceDataReference_GetArea(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CGraphicsSurfaceDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetStride() {
    int ret = ModulePINVOKE.CGraphicsSurfaceDataReference_GetStride(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
