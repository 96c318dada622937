/*
 * Wraps a native SEI metadata item that carries a CMasteringDisplayColorVolume record. Read and
 * Write move the item's binary payload, Attach places it into an AVC or HEVC access unit, and
 * Detach takes it from an SEI message, each reporting through an owning Result. The item keeps its
 * own native pointer while the CSeiMetadata base holds the converted view, and Dispose clears
 * both. The static Type code is fetched from native code once, when the class first initialises.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMasteringDisplayColorVolumeMetadata : CSeiMetadata {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by the upcast call, while this class keeps the original
  /// pointer for its own native calls, so the two handles may differ.
  /// </summary>
  public CMasteringDisplayColorVolumeMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMasteringDisplayColorVolumeMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMasteringDisplayColorVolumeMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Zeroing the handle after the delete lets a repeated call skip straight to base.Dispose. The
  /// base is disposed last, inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMasteringDisplayColorVolumeMetadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMasteringDisplayColorVolumeMetadata dibObject) {
  }

  /// <summary>
  /// Performs no type check, so the source must really be this metadata type. Acquire runs before a
  /// second owning wrapper is built over the same native object.
  /// </summary>
  public static CMasteringDisplayColorVolumeMetadata Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMasteringDisplayColorVolumeMetadata res = new CMasteringDisplayColorVolumeMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref res); 
    return res;
  }

  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Native code builds the new item from element's handle, and a null element reaches native code
  /// as a zero handle because getCPtr maps null that way.
  /// </summary>
  public CMasteringDisplayColorVolumeMetadata(CMasteringDisplayColorVolumeMetadata element) : this(ModulePINVOKE.new_CMasteringDisplayColorVolumeMetadata__SWIG_0(CMasteringDisplayColorVolumeMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMasteringDisplayColorVolumeMetadata() : this(ModulePINVOKE.new_CMasteringDisplayColorVolumeMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMasteringDisplayColorVolumeMetadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the item holds no record; otherwise the returned wrapper owns its pointer
  /// and runs the native delete for it when disposed.
  /// </summary>
  public CMasteringDisplayColorVolume GetMasteringDisplayColorVolume() {
    IntPtr cPtr = ModulePINVOKE.CMasteringDisplayColorVolumeMetadata_GetMasteringDisplayColorVolume(swigCPtr);
    CMasteringDisplayColorVolume ret = (cPtr == IntPtr.Zero) ? null : new CMasteringDisplayColorVolume(cPtr, true);
    CMasteringDisplayColorVolume.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMasteringDisplayColorVolume(CMasteringDisplayColorVolume colorVolume) {
    ModulePINVOKE.CMasteringDisplayColorVolumeMetadata_SetMasteringDisplayColorVolume(swigCPtr, CMasteringDisplayColorVolume.getCPtr(colorVolume));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMasteringDisplayColorVolumeMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reader and the length are passed through unchanged. The outcome arrives as a Result, while
  /// exceptions raised natively still come from the pending-exception check.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CMasteringDisplayColorVolumeMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMasteringDisplayColorVolumeMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Attach and Detach each come as an AVC and an HEVC overload that differ only in which native
  /// entry point they call. The HEVC message type appears here only as an opaque pointer wrapper.
  /// </summary>
  public override Result Attach(CVideoProperties properties, CMpegAvcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CMasteringDisplayColorVolumeMetadata_Attach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Attach(CVideoProperties properties, CMpegHevcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CMasteringDisplayColorVolumeMetadata_Attach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Detach(CVideoProperties properties, CMpegAvcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CMasteringDisplayColorVolumeMetadata_Detach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Detach(CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CMasteringDisplayColorVolumeMetadata_Detach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMasteringDisplayColorVolumeMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is read during type initialisation, so the native library must load before any
  /// member of this class is first used. The value has the uint form that IsType takes.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMasteringDisplayColorVolumeMetadata_Type_get();
}

}
