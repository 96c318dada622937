/*
 * Gives managed code a handle on a native graphics surface that is backed by a Direct3D 11 texture
 * and a subresource index, and passes its calls through ModulePINVOKE. Each wrapper holds two
 * forms of one native pointer: the base class gets the pointer converted by the upcast function,
 * and this class keeps the original for its own calls. An inherited ownership flag decides whether
 * Dispose frees the native object. After most native calls, an exception left pending on the
 * native side is thrown in managed code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CGraphicsSurface_Direct3D11 : CGraphicsSurface {
  /// <summary>
  /// This is the native pointer as this type. Dispose sets it to zero, and any later call then
  /// passes a null pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// When cMemoryOwn is true, Dispose will delete the native object. The HandleRef refers to this
  /// wrapper, so the wrapper stays alive while a native call that uses it is running.
  /// </summary>
  public CGraphicsSurface_Direct3D11(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CGraphicsSurface_Direct3D11_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGraphicsSurface_Direct3D11 obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The ownership flag is cleared before the delete and under the lock, so a second Dispose
    // cannot delete the same object twice. base.Dispose runs every time, even when the handle is
    // already zero.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CGraphicsSurface_Direct3D11(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CGraphicsSurface_Direct3D11 dibObject) {

  }

  public static CGraphicsSurface_Direct3D11 Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire runs on the source first. The new wrapper then takes the interface pointer as owner,
    // so its own Dispose later calls the native delete on that pointer.
    dibObject.Acquire();
    CGraphicsSurface_Direct3D11 upcastedObject = new CGraphicsSurface_Direct3D11(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastedObject);
    return upcastedObject;
  }

  public object DebugProperties { get { return Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The pending-exception check runs only after the chained constructor has already wrapped the
  /// new native pointer.
  /// </summary>
  public CGraphicsSurface_Direct3D11(SWIGTYPE_p_ID3D11Texture2D texture, int subresourceIndex) : this(ModulePINVOKE.new_CGraphicsSurface_Direct3D11__SWIG_2(SWIGTYPE_p_ID3D11Texture2D.getCPtr(texture), subresourceIndex), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CGraphicsSurface_Direct3D11(SWIGTYPE_p_ID3D11Texture2D texture) : this(ModulePINVOKE.new_CGraphicsSurface_Direct3D11__SWIG_3(SWIGTYPE_p_ID3D11Texture2D.getCPtr(texture)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CGraphicsSurface_Direct3D11_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Lock() {
    // The returned Result is created as the owner of the native value it wraps.
    Result ret = new Result(ModulePINVOKE.CGraphicsSurface_Direct3D11_Lock(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Unlock() {
    ModulePINVOKE.CGraphicsSurface_Direct3D11_Unlock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.CGraphicsSurface_Direct3D11_GetData(swigCPtr);
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CGraphicsSurface_Direct3D11_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetStride() {
    int ret = ModulePINVOKE.CGraphicsSurface_Direct3D11_GetStride(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Area32 GetSize() {
    Area32 ret = new Area32(ModulePINVOKE.CGraphicsSurface_Direct3D11_GetSize(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSubresourceIndex() {
    int ret = ModulePINVOKE.CGraphicsSurface_Direct3D11_GetSubresourceIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_ID3D11Texture2D GetTexture() {
    IntPtr cPtr = ModulePINVOKE.CGraphicsSurface_Direct3D11_GetTexture(swigCPtr);
    // The texture wrapper is created without ownership. A zero pointer gives null.
    SWIGTYPE_p_ID3D11Texture2D ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_ID3D11Texture2D(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This value is read once from native code during static initialization, and the new modifier
  /// hides the base class's Type field.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CGraphicsSurface_Direct3D11_Type_get();
}

}
