/*
 * Wraps a native CUuidUserData object, a kind of CSeiMetadata, so managed code can attach it to an
 * HEVC access unit or detach it from an SEI message. Every member forwards its call through
 * ModulePINVOKE. Dispose tears down this level before handing off to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CUuidUserData : CSeiMetadata {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CUuidUserData_SWIGUpcast, while swigCPtr keeps the
  /// unconverted one that this class's own native calls pass.
  /// </summary>
  public CUuidUserData(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CUuidUserData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(CUuidUserData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The inherited flag is cleared before the delete and the handle is zeroed after it, so
          // a repeated Dispose or the finalizer skips freeing the object again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CUuidUserData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

    static public void AutoUpcast(ref CUuidUserData dibObject)
    {
    }

    static public CUuidUserData Upcast(CObject dibObject)
    {
        if (dibObject == null) return null;
        // The source gets an extra reference because the new wrapper is created as owner of its
        // pointer.
        dibObject.Acquire();
        CUuidUserData upcastObject = new CUuidUserData(dibObject.GetInterfaceCPtr().Handle, true);
        AutoUpcast(ref upcastObject);
        return upcastObject;
    }
  
  public object DebugProperties { get{ return Module.DebugProperties.Create(this); } }
  
  public static readonly uint Type = ModulePINVOKE.CUuidUserData_Type_get();
    
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CUuidUserData_IsType(swigCPtr, type);
    // Native errors are queued rather than thrown across the boundary, and this check rethrows
    // them once the call has returned.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }
    
  public override Result Attach(CVideoProperties properties, CMpegHevcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CUuidUserData_Attach(swigCPtr, CVideoProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }
    
  public override Result Detach(CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CUuidUserData_Detach(swigCPtr, CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

}

}
