/*
 * Specializes the graphics context for Direct3D 11. It adds static factories that build a native
 * context from an adapter index and optional device flags, a constructor that wraps an existing
 * ID3D11DeviceContext, and accessors for the underlying device and device context. The handle
 * chain has three levels: this class, CGraphicsContext and CMemoryContext each keep their own
 * converted pointer and release it in Dispose, most derived first. Buffer and surface creation
 * override the base versions with the same pointer-slot pattern but call the Direct3D 11 native
 * entry points.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// CGraphicsContext_Direct3D11
/// </summary>
public class CGraphicsContext_Direct3D11 : CGraphicsContext {
  /// <summary>
  /// Pointer typed for this class; it is separate from the two converted pointers held further up
  /// the chain.
  /// </summary>
  private HandleRef swigCPtr;

  public CGraphicsContext_Direct3D11(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CGraphicsContext_Direct3D11_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGraphicsContext_Direct3D11 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Only this level's pointer is released here. base.Dispose then clears the CGraphicsContext
      // and CMemoryContext pointers in turn.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CGraphicsContext_Direct3D11(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CGraphicsContext_Direct3D11 dibObject) {
  }


  /// <summary>
  /// Hides the inherited Upcast so the result is typed for Direct3D 11. The Acquire call gives the
  /// new owning wrapper its own hold on the object.
  /// </summary>
  new public static CGraphicsContext_Direct3D11 Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CGraphicsContext_Direct3D11 dibObjectSub = new CGraphicsContext_Direct3D11(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibObjectSub);
    return dibObjectSub;
  }
  new public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }
  /// <summary>
  /// Read once from the native side when the class initializes. A failure there surfaces as a
  /// TypeInitializationException on first use of the class.
  /// </summary>
  new public static readonly uint Type = ModulePINVOKE.CGraphicsContext_Direct3D11_Type_get();
  /// <summary>
  /// Returns null when the native factory yields a zero pointer. Otherwise the wrapper owns the
  /// context and deletes it natively when disposed.
  /// </summary>
  public static CGraphicsContext_Direct3D11 Create(int adapterIndex, int flags) {
    IntPtr cPtr = ModulePINVOKE.CGraphicsContext_Direct3D11_Create__SWIG_0(adapterIndex, flags);
    CGraphicsContext_Direct3D11 ret = (cPtr == IntPtr.Zero) ? null : new CGraphicsContext_Direct3D11(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the two-argument factory, but calls the native overload that takes no flags.
  /// </summary>
  public static CGraphicsContext_Direct3D11 Create(int adapterIndex) {
    IntPtr cPtr = ModulePINVOKE.CGraphicsContext_Direct3D11_Create__SWIG_1(adapterIndex);
    CGraphicsContext_Direct3D11 ret = (cPtr == IntPtr.Zero) ? null : new CGraphicsContext_Direct3D11(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps a caller-supplied device context in a new native context that this wrapper owns. A null
  /// argument passes a zero pointer.
  /// </summary>
  public CGraphicsContext_Direct3D11(SWIGTYPE_p_ID3D11DeviceContext context) : this(ModulePINVOKE.new_CGraphicsContext_Direct3D11__SWIG_1(SWIGTYPE_p_ID3D11DeviceContext.getCPtr(context)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so no context instance is needed. The native result comes back as an owning opaque
  /// wrapper that managed code cannot read.
  /// </summary>
  public static SWIGTYPE_p_DXGI_FORMAT GetDXGIFormat(uint format) {
    SWIGTYPE_p_DXGI_FORMAT ret = new SWIGTYPE_p_DXGI_FORMAT(ModulePINVOKE.CGraphicsContext_Direct3D11_GetDXGIFormat(format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values are powers of two matching the Direct3D 11 device-creation flags, so they combine with
  /// bitwise OR. For example, DEBUG | BGRA_SUPPORT is 2 + 32 = 34, which needs a cast to int
  /// wherever a plain int is taken.
  /// </summary>
  public enum CREATE_DEVICE_FLAG {
    NONE = 0,
    SINGLETHREADED = 1,
    DEBUG = 2,
    PREVENT_INTERNAL_THREADING_OPTIMIZATIONS = 8,
    BGRA_SUPPORT = 32,
    DEBUGGABLE = 64,
    PREVENT_ALTERING_LAYER_SETTINGS_FROM_REGISTRY = 128,
    DISABLE_GPU_TIMEOUT = 256,
    VIDEO_SUPPORT = 2048
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CGraphicsContext_Direct3D11_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_ID3D11DeviceContext GetDeviceContext() {
    IntPtr cPtr = ModulePINVOKE.CGraphicsContext_Direct3D11_GetDeviceContext(swigCPtr);
    // Created with ownership false, so disposing the returned wrapper deletes nothing and the
    // native object is left to this context.
    SWIGTYPE_p_ID3D11DeviceContext ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_ID3D11DeviceContext(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_ID3D11Device GetDevice() {
    IntPtr cPtr = ModulePINVOKE.CGraphicsContext_Direct3D11_GetDevice(swigCPtr);
    // The device wrapper is likewise non-owning; a zero pointer gives null.
    SWIGTYPE_p_ID3D11Device ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_ID3D11Device(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same slot pattern as the base CreateBuffer: the slot is zeroed before the call, then read and
  /// freed in finally, and its value becomes an owning wrapper or null.
  /// </summary>
  public override Result CreateBuffer(int length, out CGraphicsBuffer buffer) {
    IntPtr swig_buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef pointerTo_buffer = new HandleRef(swig_buffer, swig_buffer);
    Marshal.WriteIntPtr(swig_buffer, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CGraphicsContext_Direct3D11_CreateBuffer(swigCPtr, length, pointerTo_buffer), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_buffer);
      Marshal.FreeHGlobal(swig_buffer);
      if (cPtr == IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CGraphicsBuffer(cPtr, true);
        CGraphicsBuffer.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Surface counterpart of CreateBuffer. The properties are passed by native pointer, so a null
  /// argument sends zero.
  /// </summary>
  public override Result CreateSurface(CVideoProperties properties, out CGraphicsSurface surface) {
    IntPtr swig_surface = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef pointerTo_surface = new HandleRef(swig_surface, swig_surface);
    Marshal.WriteIntPtr(swig_surface, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CGraphicsContext_Direct3D11_CreateSurface(swigCPtr, CVideoProperties.getCPtr(properties), pointerTo_surface), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_surface);
      Marshal.FreeHGlobal(swig_surface);
      if (cPtr == IntPtr.Zero) {
        surface = null;
      } else {
        surface = new CGraphicsSurface(cPtr, true);
        CGraphicsSurface.AutoUpcast(ref surface);
      }
    }
  }
}
}
