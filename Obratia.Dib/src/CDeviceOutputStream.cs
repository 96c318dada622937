/*
 * Wraps a native output-stream object so managed code can use it. Each method calls a
 * ModulePINVOKE entry point with this wrapper's pointer. It then rethrows any exception the native
 * side left pending before it returns. The constructor gives the upcast pointer to CDeviceStream
 * and keeps its own, so each level of the hierarchy holds a handle that it disposes on its own. On
 * top of the inherited stream members, the class adds video and audio settings, access to a
 * graphics context, and Start/Stop with a producer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CDeviceOutputStream : CDeviceStream {
  /// <summary>
  /// Pointer to the native object as this class sees it. Wrapping it in a HandleRef keeps this
  /// instance reachable while a native call is using it.
  /// </summary>
  private HandleRef swigCPtr;

  public CDeviceOutputStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDeviceOutputStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDeviceOutputStream obj) {
    // A null wrapper becomes a zero handle, so native code gets a null pointer instead of the call
    // failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Runs under a lock on the instance, so two concurrent calls can't both delete the object.
    // Once the handle is zeroed, later calls go straight to the base. The inherited ownership flag
    // is cleared before the delete, so CDeviceStream's Dispose sees no ownership and does not
    // delete again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDeviceOutputStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The body is empty, so the reference passed in stays as it is.
  /// </summary>
  public new static void AutoUpcast(ref CDeviceOutputStream dibObject) {
  }

  public new static CDeviceOutputStream Upcast( CObject dibObject ) {
    if( dibObject == null )
      return null;
    // The source is acquired first because the new wrapper is created as an owner of the same
    // native interface pointer. It passes that pointer to the native delete on its own Dispose,
    // separately from the source.
    dibObject.Acquire();
    CDeviceOutputStream dibUpcastObject = new CDeviceOutputStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibUpcastObject);
    return dibUpcastObject;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create( this ); } }
  /// <summary>
  /// Read once from native code when the class is initialised.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CDeviceOutputStream_Type_get();
  public  override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDeviceOutputStream_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetVideoProperties(CVideoProperties properties) {
    Result ret = new Result(ModulePINVOKE.CDeviceOutputStream_SetVideoProperties(swigCPtr, CVideoProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetAudioProperties(CAudioProperties properties) {
    Result ret = new Result(ModulePINVOKE.CDeviceOutputStream_SetAudioProperties(swigCPtr, CAudioProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetGraphicsContext(out CGraphicsContext context) {
    // Eight bytes of unmanaged memory act as the out-pointer slot. The slot is zeroed first, so if
    // the native call writes nothing the result is null.
    IntPtr context_data = Marshal.AllocHGlobal(8);
    HandleRef context_ = new HandleRef(context_data, context_data);
    Marshal.WriteIntPtr(context_data, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CDeviceOutputStream_GetGraphicsContext(swigCPtr, context_), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr result_data = Marshal.ReadIntPtr(context_data);
      Marshal.FreeHGlobal(context_data);
      if (result_data == System.IntPtr.Zero) {
        context = null;
      } else {
        context = new CGraphicsContext(result_data, true);
        CGraphicsContext.AutoUpcast(ref context);
      }
    }
  }

  /// <summary>
  /// The time value is passed through unchanged. A null producer reaches native code as a zero
  /// handle.
  /// </summary>
  public virtual Result Start(long time, IDeviceStreamProducer producer) {
    Result ret = new Result(ModulePINVOKE.CDeviceOutputStream_Start(swigCPtr, time, IDeviceStreamProducer.getCPtr(producer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Replaces the inherited stop with the output stream's own native stop call.
  /// </summary>
  public override void Stop() {
    ModulePINVOKE.CDeviceOutputStream_Stop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
