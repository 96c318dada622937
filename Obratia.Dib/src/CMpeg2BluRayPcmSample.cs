/*
 * Exposes a native PCM media sample to managed code. Its header fields come in pairs: a raw index
 * or configuration byte, and a decoded value, each with its own getter and, where present, setter.
 * A payload buffer is also exposed. Every call forwards swigCPtr to a native function and then
 * rethrows any exception the native side left pending, so native errors surface as managed
 * exceptions. Setters and Read/Write return a Result rather than throwing for ordinary failures.
 * Disposal and Upcast follow the same ownership rules as the other wrappers in the document.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2BluRayPcmSample : CMpeg2MediaSample {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class stores the upcast pointer and ownership flag; this class keeps the original
  /// pointer for its own native calls.
  /// </summary>
  public CMpeg2BluRayPcmSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2BluRayPcmSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
  /// call failing in managed code.
  /// </summary>
  public new static HandleRef getCPtr(CMpeg2BluRayPcmSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps two threads from deleting the same native object. The handle is zeroed before
  /// base.Dispose runs, so later calls on this wrapper pass a null pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete; base.Dispose reads this same inherited flag and therefore
          // will not delete the object again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2BluRayPcmSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2BluRayPcmSample dibObject) {
  }

  public static CMpeg2BluRayPcmSample Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

		// The new wrapper is created as owner, so the object gets an extra Acquire first to back
		// the delete that disposal will perform.
		dibObject.Acquire();
    CMpeg2BluRayPcmSample tmp = new CMpeg2BluRayPcmSample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref tmp);
    return tmp;
  }

  /// <summary>
  /// Hides the base member so the debug view is built from this derived wrapper.
  /// </summary>
  public new object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Both constructors take ownership (true) of the freshly created native object; a pending native
  /// exception is thrown only after the wrapper exists, so its finalizer still frees the object.
  /// </summary>
  public CMpeg2BluRayPcmSample() : this(ModulePINVOKE.new_CMpeg2BluRayPcmSample__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null packet becomes a zero handle through getCPtr and is passed on to native code as a null
  /// pointer.
  /// </summary>
  public CMpeg2BluRayPcmSample(CMpeg2ElementaryPacket packet) : this(ModulePINVOKE.new_CMpeg2BluRayPcmSample__SWIG_1(CMpeg2ElementaryPacket.getCPtr(packet)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the raw configuration byte; GetChannels below returns the native side's channel count
  /// separately.
  /// </summary>
  public byte GetChannelConfiguration() {
    byte ret = ModulePINVOKE.CMpeg2BluRayPcmSample_GetChannelConfiguration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The outcome comes back as an owned Result instead of an exception, so callers must inspect it;
  /// only a pending native exception throws.
  /// </summary>
  public Result SetChannelConfiguration(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2BluRayPcmSample_SetChannelConfiguration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannels() {
    int ret = ModulePINVOKE.CMpeg2BluRayPcmSample_GetChannels(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The raw index byte and the decoded frequency from GetSamplingFrequency are separate native
  /// calls; either setter may be used.
  /// </summary>
  public byte GetSamplingFrequencyIndex() {
    byte ret = ModulePINVOKE.CMpeg2BluRayPcmSample_GetSamplingFrequencyIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSamplingFrequencyIndex(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2BluRayPcmSample_SetSamplingFrequencyIndex(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSamplingFrequency() {
    int ret = ModulePINVOKE.CMpeg2BluRayPcmSample_GetSamplingFrequency(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSamplingFrequency(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2BluRayPcmSample_SetSamplingFrequency(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bits-per-sample follows the same index-and-value pattern as the sampling frequency;
  /// GetBytesPerSample is a further read-only value.
  /// </summary>
  public byte GetBitsPerSampleIndex() {
    byte ret = ModulePINVOKE.CMpeg2BluRayPcmSample_GetBitsPerSampleIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBitsPerSampleIndex(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2BluRayPcmSample_SetBitsPerSampleIndex(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBitsPerSample() {
    int ret = ModulePINVOKE.CMpeg2BluRayPcmSample_GetBitsPerSample(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBitsPerSample(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2BluRayPcmSample_SetBitsPerSample(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBytesPerSample() {
    int ret = ModulePINVOKE.CMpeg2BluRayPcmSample_GetBytesPerSample(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read-only count computed natively; there is no setter for it.
  /// </summary>
  public int GetSampleFrames() {
    int ret = ModulePINVOKE.CMpeg2BluRayPcmSample_GetSampleFrames(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPayloadLength() {
    int ret = ModulePINVOKE.CMpeg2BluRayPcmSample_GetPayloadLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when native code yields a null pointer. Otherwise the buffer comes back as a
  /// wrapper that owns it, and disposing it deletes it.
  /// </summary>
  public CByteArray GetPayload() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2BluRayPcmSample_GetPayload(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The buffer is passed by pointer only; a null buffer reaches native code as a null pointer.
  /// </summary>
  public Result SetPayload(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2BluRayPcmSample_SetPayload(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base so callers holding a CMpeg2MediaSample get this sample's native length.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2BluRayPcmSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length is forwarded unchanged to native code, which decides how much of the stream it
  /// consumes.
  /// </summary>
  public override Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2BluRayPcmSample_Read(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2BluRayPcmSample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is first initialized, and then fixed for the
  /// process.
  /// </summary>
  public static readonly uint Type = (uint)ModulePINVOKE.CMpeg2BluRayPcmSample_Type_get();
}

}
