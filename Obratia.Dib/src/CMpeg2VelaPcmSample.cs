/*
 * Wraps a native PCM sample on top of the CMpeg2MediaSample wrapper. A sample is built either
 * empty or from an elementary packet, and it exposes channel count, bits per sample, sample frames
 * and the raw sample bytes. Length, Read and Write override the base sample methods and forward
 * each call to the native object. A native error is rethrown after each call.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2VelaPcmSample : CMpeg2MediaSample {
  /// <summary>
  /// Holds the derived-typed pointer, while the base wrapper holds the upcast pointer to the same
  /// object.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg2VelaPcmSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2VelaPcmSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2VelaPcmSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes as the derived native type and clears the shared ownership flag before base.Dispose,
  /// so the object is deleted only once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2VelaPcmSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static readonly uint Type = ModulePINVOKE.CMpeg2VelaPcmSample_Type_get();
  /* DebugProperties property */
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public static void AutoUpcast(ref CMpeg2VelaPcmSample dibObject) {
}

/* Upcast a CObject to its proper type. Ownership is passed to the caller so we need to acquire the base interface: */
  public static CMpeg2VelaPcmSample Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2VelaPcmSample ret = new CMpeg2VelaPcmSample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Creates an empty native sample. A native error is thrown after the owning wrapper exists.
  /// </summary>
  public CMpeg2VelaPcmSample() : this(ModulePINVOKE.new_CMpeg2VelaPcmSample__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the sample from an elementary packet. A null packet is passed natively as a zero
  /// pointer.
  /// </summary>
  public CMpeg2VelaPcmSample(CMpeg2ElementaryPacket packet) : this(ModulePINVOKE.new_CMpeg2VelaPcmSample__SWIG_1(CMpeg2ElementaryPacket.getCPtr(packet)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetChannels() {
    int ret = ModulePINVOKE.CMpeg2VelaPcmSample_GetChannels(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBitsPerSample() {
    int ret = ModulePINVOKE.CMpeg2VelaPcmSample_GetBitsPerSample(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSampleFrames() {
    int ret = ModulePINVOKE.CMpeg2VelaPcmSample_GetSampleFrames(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetSample() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VelaPcmSample_GetSample(swigCPtr);
    // The returned byte array wrapper owns its pointer, or is null when the native side returns a
    // zero pointer.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSample(CByteArray buffer) {
    // Passes the buffer by handle. The Result reports the native outcome, and the Result wrapper
    // owns its native result.
    Result ret = new Result(ModulePINVOKE.CMpeg2VelaPcmSample_SetSample(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2VelaPcmSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream, int length) {
    // Forwards the stream handle and the requested length to the native read and returns its
    // Result.
    Result ret = new Result(ModulePINVOKE.CMpeg2VelaPcmSample_Read(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VelaPcmSample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
