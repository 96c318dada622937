/*
 * Wraps a native PCM sample object for MPEG-2 DVD streams, so managed code can read and set its
 * header, get and set its payload bytes, split it into fragments and serialize it through a
 * stream. Each method forwards to a native entry point using the stored pointer, then rethrows any
 * exception the native side left pending before returning. Wrappers built from native pointers
 * take ownership, so disposing them releases the native object.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2DvdPcmSample : CMpeg2MediaSample {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted to its own type, while this class keeps the
  /// unconverted pointer for calls specific to PCM samples.
  /// </summary>
  public CMpeg2DvdPcmSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvdPcmSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvdPcmSample obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the native delete, so a second Dispose, even with the handle
        // still set, cannot delete the same object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvdPcmSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not this wrapper owned the pointer, so the base class always gets to
      // release its own state.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2DvdPcmSample dibObject) {
  }

  public static new CMpeg2DvdPcmSample Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquire is called on the source before wrapping, because the new wrapper owns the same
    // native interface pointer and releases it on Dispose.
    dibObject.Acquire();
    CMpeg2DvdPcmSample ret = new CMpeg2DvdPcmSample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public new object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public CMpeg2DvdPcmSample(CMpeg2DvdPcmHeader header) : this(ModulePINVOKE.new_CMpeg2DvdPcmSample__SWIG_0(CMpeg2DvdPcmHeader.getCPtr(header)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2DvdPcmSample(CMpeg2ElementaryPacket packet, CMpeg2DvdPcmHeader header) : this(ModulePINVOKE.new_CMpeg2DvdPcmSample__SWIG_1(CMpeg2ElementaryPacket.getCPtr(packet), CMpeg2DvdPcmHeader.getCPtr(header)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2DvdPcmHeader GetHeader() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvdPcmSample_GetHeader(swigCPtr);
    // A zero pointer from native code yields null instead of a wrapper around nothing; otherwise
    // the caller owns the returned header wrapper.
    CMpeg2DvdPcmHeader ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2DvdPcmHeader(cPtr, true);
    CMpeg2DvdPcmHeader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetHeader(CMpeg2DvdPcmHeader header) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmSample_SetHeader(swigCPtr, CMpeg2DvdPcmHeader.getCPtr(header)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSampleFrames() {
    int ret = ModulePINVOKE.CMpeg2DvdPcmSample_GetSampleFrames(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetPayload(out CByteArray buffer) {
    // Eight bytes is enough to hold a pointer on both 32-bit and 64-bit processes; native code
    // writes the payload pointer into this slot.
    IntPtr swig_ptrTo_buffer = Marshal.AllocHGlobal(8);
    HandleRef swigCPtrTo_buffer = new HandleRef(swig_ptrTo_buffer, swig_ptrTo_buffer);
    // The slot is zeroed first so that, if native code writes nothing, the out parameter comes
    // back as null.
    Marshal.WriteIntPtr(swig_ptrTo_buffer, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmSample_GetPayload(swigCPtr, swigCPtrTo_buffer), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Running in finally means the slot is read and freed, and the out parameter assigned, even
      // when a pending native exception is thrown.
      IntPtr cPtrTo_buffer = Marshal.ReadIntPtr(swig_ptrTo_buffer);
      Marshal.FreeHGlobal(swig_ptrTo_buffer);

      if (cPtrTo_buffer == IntPtr.Zero)
        buffer = null;
      else
      {
        buffer = new CByteArray(cPtrTo_buffer, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public Result SetPayload(uint format, CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmSample_SetPayload(swigCPtr, format, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetFragments(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvdPcmSample_t samples) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmSample_GetFragments(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvdPcmSample_t.getCPtr(samples)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2DvdPcmSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmSample_Read(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmSample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first used.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2DvdPcmSample_Type_get();
}
}
