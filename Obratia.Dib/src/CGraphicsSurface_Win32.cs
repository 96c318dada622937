/*
 * Wraps a native Win32 graphics surface as a managed CGraphicsSurface. Each member passes swigCPtr
 * to a ModulePINVOKE entry point, and most then rethrow any exception the native side left
 * pending. The base class is built from an upcast pointer to the same native object. Dispose
 * clears this class's handle first, deletes the native object only when swigCMemOwn is set, and
 * then runs the base Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
  
public class CGraphicsSurface_Win32 : CGraphicsSurface {
  /// <summary>
  /// Native pointer for this type. Dispose sets it to zero, so a second Dispose skips the delete.
  /// </summary>
  private HandleRef swigCPtr;

  public CGraphicsSurface_Win32(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CGraphicsSurface_Win32_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGraphicsSurface_Win32 obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, and Dispose runs under the lock, so repeated
          // calls cannot delete the native object twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CGraphicsSurface_Win32(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The body is empty, so Upcast returns its new wrapper unchanged.
  /// </summary>
  public static void AutoUpcast(ref CGraphicsSurface_Win32 dibObject) {
  }

  public static CGraphicsSurface_Win32 Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire runs before the wrapper is created with ownership set to true, so that wrapper
    // deletes the native object when disposed.
    dibObject.Acquire();
    CGraphicsSurface_Win32 t = new CGraphicsSurface_Win32(dibObject.GetInterfaceCPtr().Handle, true);
    CGraphicsSurface_Win32.AutoUpcast(ref t);
    return t;
  }

  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Creates a native surface from a device, a bitmap and a pixel buffer with the given stride and
  /// length. The resulting wrapper owns the native object.
  /// </summary>
  public CGraphicsSurface_Win32(SWIGTYPE_p_HDC device, SWIGTYPE_p_HBITMAP bitmap, IntPtr data, int stride, int length) : this(ModulePINVOKE.new_CGraphicsSurface_Win32__SWIG_1(SWIGTYPE_p_HDC.getCPtr(device), SWIGTYPE_p_HBITMAP.getCPtr(bitmap), data, stride, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CGraphicsSurface_Win32_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Lock() {
    Result ret = new Result(ModulePINVOKE.CGraphicsSurface_Win32_Lock(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Unlock() {
    ModulePINVOKE.CGraphicsSurface_Win32_Unlock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other getters, this one does not check for a pending native exception.
  /// </summary>
  public override IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.CGraphicsSurface_Win32_GetData(swigCPtr);
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CGraphicsSurface_Win32_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetStride() {
    int ret = ModulePINVOKE.CGraphicsSurface_Win32_GetStride(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Area32 GetSize() {
    Area32 ret = new Area32(ModulePINVOKE.CGraphicsSurface_Win32_GetSize(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_HDC GetDevice() {
    SWIGTYPE_p_HDC ret = new SWIGTYPE_p_HDC(ModulePINVOKE.CGraphicsSurface_Win32_GetDevice(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_HBITMAP GetBitmap() {
    SWIGTYPE_p_HBITMAP ret = new SWIGTYPE_p_HBITMAP(ModulePINVOKE.CGraphicsSurface_Win32_GetBitmap(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialized. It hides the base class Type.
  /// </summary>
  public new readonly static uint Type = ModulePINVOKE.CGraphicsSurface_Win32_Type_get();
}

}
