/*
 * Wraps a native Cairo graphics context that creates buffers and surfaces. Each create call
 * returns its outcome as a Result and hands back the created object through a pointer-to-pointer
 * wrapper. Type is read once from native code when the class initializes.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CGraphicsContext_Cairo : CGraphicsContext {
  private HandleRef swigCPtr;
  public static readonly uint Type = ModulePINVOKE.CGraphicsContext_Cairo_Type_get();

  /// <summary>
  /// The base receives the pointer upcast to CGraphicsContext, while swigCPtr keeps the Cairo-typed
  /// pointer for the calls here.
  /// </summary>
  public CGraphicsContext_Cairo(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CGraphicsContext_Cairo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGraphicsContext_Cairo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CGraphicsContext_Cairo() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CGraphicsContext_Cairo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public CGraphicsContext_Cairo() : this(ModulePINVOKE.new_CGraphicsContext_Cairo(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CGraphicsContext_Cairo_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The created buffer is written through the pointer-to-pointer argument, not returned. The
  /// Result wrapper is created owning its native value.
  /// </summary>
  public Result CreateBuffer(int length, SWIGTYPE_p_p_Obratia__Dib__CGraphicsBuffer buffer) {
    Result ret = new Result(ModulePINVOKE.CGraphicsContext_Cairo_CreateBuffer(swigCPtr, length, SWIGTYPE_p_p_Obratia__Dib__CGraphicsBuffer.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Surface creation reads the given video properties and writes the new surface through the
  /// pointer-to-pointer argument.
  /// </summary>
  public Result CreateSurface(CVideoProperties properties, SWIGTYPE_p_p_Obratia__Dib__CGraphicsSurface surface) {
    Result ret = new Result(ModulePINVOKE.CGraphicsContext_Cairo_CreateSurface(swigCPtr, CVideoProperties.getCPtr(properties), SWIGTYPE_p_p_Obratia__Dib__CGraphicsSurface.getCPtr(surface)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
