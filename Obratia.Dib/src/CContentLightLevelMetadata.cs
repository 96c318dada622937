/*
 * Wraps a native content light level metadata object so managed code can create, copy, read,
 * write, attach and detach it through the ModulePINVOKE entry points. Each instance keeps a handle
 * to the native object, and the constructor hands the upcast pointer to the CSeiMetadata base.
 * After each native call the pending exception slot is checked, and any error it holds is rethrown
 * as a managed exception. Disposal frees the native object only when this wrapper owns it, then
 * lets the base dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CContentLightLevelMetadata : CSeiMetadata {
  /// <summary>
  /// Handle to the derived native object; the base holds its own upcast pointer, so Dispose clears
  /// this one and then defers to the base.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; passing false leaves deletion to
  /// whoever supplied cPtr.
  /// </summary>
  public CContentLightLevelMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CContentLightLevelMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CContentLightLevelMetadata obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
    // managed null dereference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock stops two concurrent Dispose calls from both seeing ownership and deleting the
    // native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete, so a repeated or re-entrant Dispose skips the
          // delete.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContentLightLevelMetadata(swigCPtr);
        }
        // Zeroing the handle turns later Dispose calls into no-ops for this class's part.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

/// <summary>
/// Has an empty body, so calls to it leave the reference unchanged.
/// </summary>
static public void AutoUpcast(ref CContentLightLevelMetadata dibObject) {
}

/// <summary>
/// Explicit conversion that allows us to cast the base class CObject into derived
/// classes.
/// </summary>
static public CContentLightLevelMetadata Upcast(CObject dibObject) {
  if (dibObject == null) {
    return null;
  }
  // Acquire is called before wrapping with ownership set to true, so the new wrapper's later
  // release balances it and the original object stays usable.
  dibObject.Acquire();
  // Wraps the object's interface pointer directly; nothing here checks that the object is really
  // content light level metadata.
  CContentLightLevelMetadata newObject = new CContentLightLevelMetadata(dibObject.GetInterfaceCPtr().Handle, true);
  AutoUpcast(ref newObject);
  return newObject;
}

public object DebugProperties {
  get { return Module.DebugProperties.Create(this); }
}

  /// <summary>
  /// Copy constructor; a null element reaches the native side as a zero pointer through getCPtr.
  /// </summary>
  public CContentLightLevelMetadata(CContentLightLevelMetadata element) : this(ModulePINVOKE.new_CContentLightLevelMetadata__SWIG_0(CContentLightLevelMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CContentLightLevelMetadata() : this(ModulePINVOKE.new_CContentLightLevelMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CContentLightLevelMetadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CContentLightLevel GetContentLightLevel() {
    IntPtr cPtr = ModulePINVOKE.CContentLightLevelMetadata_GetContentLightLevel(swigCPtr);
    // A zero pointer gives null; otherwise the returned wrapper owns its native object and should
    // be disposed by the caller.
    CContentLightLevel ret = (cPtr == IntPtr.Zero) ? null : new CContentLightLevel(cPtr, true);
    CContentLightLevel.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetContentLightLevel(CContentLightLevel lightLevel) {
    ModulePINVOKE.CContentLightLevelMetadata_SetContentLightLevel(swigCPtr, CContentLightLevel.getCPtr(lightLevel));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CContentLightLevelMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    // length is handed to the native read unchanged, and the returned Result wraps the native
    // status with ownership.
    Result ret = new Result(ModulePINVOKE.CContentLightLevelMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CContentLightLevelMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Attach(CVideoProperties properties, CMpegAvcAccessUnit access) {
    // Overloads are picked at compile time by access unit type, so AVC and HEVC units each reach
    // their own native entry point.
    Result ret = new Result(ModulePINVOKE.CContentLightLevelMetadata_Attach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Attach(CVideoProperties properties, CMpegHevcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CContentLightLevelMetadata_Attach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Detach(CVideoProperties properties, CMpegAvcSeiMessage message) {
    // Like Attach, the message type picks between the AVC and HEVC native entry points.
    Result ret = new Result(ModulePINVOKE.CContentLightLevelMetadata_Detach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Detach(CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CContentLightLevelMetadata_Detach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CContentLightLevelMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched once from the native library when the class is first used, and every instance shares
  /// it.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CContentLightLevelMetadata_Type_get();
}

}
