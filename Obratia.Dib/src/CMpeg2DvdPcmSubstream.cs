/*
 * Wraps a native MPEG-2 DVD PCM audio substream, extending the DVD audio substream wrapper with
 * access to the PCM header and the frame offset. Each call passes the stored native pointer to its
 * native entry point and then throws any exception the native side left pending. Reading and
 * writing go through native binary reader and writer objects. A substream can be built either from
 * a substream id plus a header or from an extension pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2DvdPcmSubstream : CMpeg2DvdAudioSubstream {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted to the audio substream type, while this class
  /// keeps the original pointer for calls specific to PCM substreams.
  /// </summary>
  public CMpeg2DvdPcmSubstream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvdPcmSubstream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvdPcmSubstream obj) {
    // A null wrapper maps to a zero handle, so native calls see a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is dropped before the native delete so repeated Dispose calls cannot free the
        // object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvdPcmSubstream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2DvdPcmSubstream dibObject) {
  }

  public static new CMpeg2DvdPcmSubstream Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquire is called before wrapping because the new wrapper takes ownership of the same
    // interface pointer and releases it on Dispose.
    dibObject.Acquire();
    CMpeg2DvdPcmSubstream ret = new CMpeg2DvdPcmSubstream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public new object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public CMpeg2DvdPcmSubstream(byte substream_id, CMpeg2DvdPcmHeader header) : this(ModulePINVOKE.new_CMpeg2DvdPcmSubstream__SWIG_0(substream_id, CMpeg2DvdPcmHeader.getCPtr(header)), true) {
    // The native constructor may record an error instead of failing; it is rethrown here so a
    // failed construction does not return silently.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2DvdPcmSubstream(IntPtr extension) : this(ModulePINVOKE.new_CMpeg2DvdPcmSubstream__SWIG_1(extension), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2DvdPcmHeader GetHeader() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvdPcmSubstream_GetHeader(swigCPtr);
    // A zero pointer gives null; otherwise the returned header wrapper owns its pointer.
    CMpeg2DvdPcmHeader ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2DvdPcmHeader(cPtr, true);
    CMpeg2DvdPcmHeader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetFrameOffset() {
    ushort ret = ModulePINVOKE.CMpeg2DvdPcmSubstream_GetFrameOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetFrameOffset(ushort value) {
    // The native result is wrapped with ownership, so the caller's Result releases it.
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmSubstream_SetFrameOffset(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2DvdPcmSubstream_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base audio substream read, so reading through the base type still reaches the
  /// PCM-specific native code.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmSubstream_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmSubstream_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static uint Type = ModulePINVOKE.CMpeg2DvdPcmSubstream_Type_get();
  /// <summary>
  /// Read from native code once when the class is first used, together with Type above.
  /// </summary>
  public readonly static byte Identifier = ModulePINVOKE.CMpeg2DvdPcmSubstream_Identifier_get();
}
}
