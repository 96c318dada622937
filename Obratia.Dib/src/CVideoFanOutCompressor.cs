/*
 * Wraps a native video fan-out compressor on top of CVideoFanOutFilter, with the same per-level
 * handle, ordered disposal and Upcast pattern as the fan-in wrappers. It routes IsType and Begin
 * to compressor-specific native entry points instead of the base ones.
 */
using System;
using System.Runtime.InteropServices;
namespace Obratia.Dib {

public class CVideoFanOutCompressor : CVideoFanOutFilter {
  internal new HandleRef swigCPtr;

  public CVideoFanOutCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoFanOutCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoFanOutCompressor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoFanOutCompressor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Leaves the reference unchanged, so Upcast and other callers get the wrapper exactly as
  /// constructed.
  /// </summary>
  public new static void AutoUpcast(ref CVideoFanOutCompressor dibObject) {
  }

  /// <summary>
  /// A null input returns null without touching reference counts. Otherwise Acquire runs first, so
  /// the owning wrapper holds its own reference.
  /// </summary>
  public static CVideoFanOutCompressor Upcast(CObject dibObject) {
    if(dibObject == null) 
      return null;
    dibObject.Acquire();
    CVideoFanOutCompressor up = new CVideoFanOutCompressor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref up);
    return up;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Overrides the base check so the native compressor answers type queries itself.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoFanOutCompressor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Begin likewise goes to the compressor's own native entry point.
  /// </summary>
  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CVideoFanOutCompressor_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
