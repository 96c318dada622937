/*
 * Wraps a native graphics context for managed callers. Each call goes through ModulePINVOKE with
 * the instance's native handle, and any error the native side has queued is thrown as an exception
 * right after the call. The class keeps its own typed handle in swigCPtr, while the CMemoryContext
 * base holds the handle converted by CGraphicsContext_SWIGUpcast, so disposal releases this level
 * first and then the base. Factory methods return new wrappers that own what they point to, and a
 * zero native pointer comes back as null.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// CGraphicsContext
/// </summary>
public class CGraphicsContext : CMemoryContext {
  /// <summary>
  /// Native pointer typed for this class. The base keeps a separately converted pointer to the same
  /// object, and only this one is zeroed by the Dispose below.
  /// </summary>
  private HandleRef swigCPtr;

  public CGraphicsContext(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CGraphicsContext_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGraphicsContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The owner flag is cleared before the native delete, so a second Dispose, or the finalizer
    // after an explicit Dispose, cannot delete twice. The zero-handle check turns later calls into
    // no-ops at this level, and the base still gets its turn.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CGraphicsContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CGraphicsContext dibObject) {
  }


  /// <summary>
  /// Hides the base Upcast so the result is typed as CGraphicsContext; null input yields null.
  /// Acquire runs before wrapping because the new wrapper is created as owner and will call the
  /// native delete when disposed, so it needs its own hold on the object.
  /// </summary>
  new public static CGraphicsContext Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CGraphicsContext dibObjectSub = new CGraphicsContext(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibObjectSub);
    return dibObjectSub;
  }
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }
  public static readonly uint Type = ModulePINVOKE.CGraphicsContext_Type_get();
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CGraphicsContext_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CLinearDataReference CreateDataReference(int length) {
    IntPtr cPtr = ModulePINVOKE.CGraphicsContext_CreateDataReference__SWIG_0(swigCPtr, length);
    CLinearDataReference ret = (cPtr == IntPtr.Zero) ? null : new CLinearDataReference(cPtr, true);
    CLinearDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CPixelDataReference CreateDataReference(CVideoProperties properties) {
    IntPtr cPtr = ModulePINVOKE.CGraphicsContext_CreateDataReference__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties));
    CPixelDataReference ret = (cPtr == IntPtr.Zero) ? null : new CPixelDataReference(cPtr, true);
    CPixelDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result CreateBuffer(int arg0, out CGraphicsBuffer buffer) {
    // A pointer-sized unmanaged slot receives the native out pointer. It is zeroed first so that a
    // call which never writes it reads back as null.
    IntPtr swig_buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef pointerTo_buffer = new HandleRef(swig_buffer, swig_buffer);
    Marshal.WriteIntPtr(swig_buffer, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CGraphicsContext_CreateBuffer(swigCPtr, arg0, pointerTo_buffer), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_buffer);
      Marshal.FreeHGlobal(swig_buffer);
      if (cPtr == IntPtr.Zero) {
        buffer = null;
      } else {
        // The buffer wrapper owns its native object, and disposing it runs the native delete.
        buffer = new CGraphicsBuffer(cPtr, true);
        CGraphicsBuffer.AutoUpcast(ref buffer);
      }
    }
  }

  public virtual Result CreateSurface(CVideoProperties properties, out CGraphicsSurface surface) {
    IntPtr swig_surface = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef pointerTo_surface = new HandleRef(swig_surface, swig_surface);
    Marshal.WriteIntPtr(swig_surface, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CGraphicsContext_CreateSurface(swigCPtr, CVideoProperties.getCPtr(properties), pointerTo_surface), true);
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
