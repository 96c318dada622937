/*
 * Wraps a native audio sample that holds an audio frame and sample bytes, reached through
 * GetFrame/SetFrame and GetSample/SetSample. It can be created empty, from a frame, from an
 * elementary packet, or from both. Frames come back as non-owning views, while GetSample returns a
 * CByteArray that owns its native pointer. GetLength, Read and Write override the media sample
 * base so that stream I/O goes through the native object. Every call checks for a pending native
 * exception afterwards.
 */
namespace Obratia.Dib {
public class CMpeg2AudioSample : CMpeg2MediaSample {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CMpeg2AudioSample(nint cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AudioSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2AudioSample obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Deletes the native sample only when owned, then clears the handle so later calls skip this
      // block.
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AudioSample(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AudioSample dibObject)
  {
  }

  public static CMpeg2AudioSample Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;

    // Acquire runs on the source before an owning wrapper is built over its interface pointer.
    dibObject.Acquire();
    CMpeg2AudioSample result = new CMpeg2AudioSample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Read once from native code during type initialization.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2AudioSample_Type_get();

  /// <summary>
  /// The four constructors map to separate native overloads chosen by argument list. A null packet
  /// or frame becomes a zero pointer through getCPtr.
  /// </summary>
  public CMpeg2AudioSample(SWIGTYPE_p_CMpegAudioFrame frame) : this(ModulePINVOKE.new_CMpeg2AudioSample__SWIG_0(SWIGTYPE_p_CMpegAudioFrame.getCPtr(frame)), true) {
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2AudioSample() : this(ModulePINVOKE.new_CMpeg2AudioSample__SWIG_1(), true) {
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2AudioSample(CMpeg2ElementaryPacket packet, SWIGTYPE_p_CMpegAudioFrame frame) : this(ModulePINVOKE.new_CMpeg2AudioSample__SWIG_2(CMpeg2ElementaryPacket.getCPtr(packet), SWIGTYPE_p_CMpegAudioFrame.getCPtr(frame)), true) {
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2AudioSample(CMpeg2ElementaryPacket packet) : this(ModulePINVOKE.new_CMpeg2AudioSample__SWIG_3(CMpeg2ElementaryPacket.getCPtr(packet)), true) {
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_CMpegAudioFrame GetFrame() {
    nint cPtr = ModulePINVOKE.CMpeg2AudioSample_GetFrame(swigCPtr);
    // The frame wrapper is built with ownership false, so this wrapper is not the one responsible
    // for deleting it. A zero pointer from native code yields null.
    SWIGTYPE_p_CMpegAudioFrame ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_CMpegAudioFrame(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFrame(SWIGTYPE_p_CMpegAudioFrame frame) {
    // A null frame is passed on as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CMpeg2AudioSample_SetFrame(swigCPtr, SWIGTYPE_p_CMpegAudioFrame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetSample() {
    nint cPtr = ModulePINVOKE.CMpeg2AudioSample_GetSample(swigCPtr);
    // Unlike GetFrame, the returned CByteArray owns the native pointer it receives, so the caller
    // is the one to dispose it. A zero pointer gives null.
    CByteArray ret = (cPtr == System.IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    // The check follows the wrapping, so on failure the newly built CByteArray is dropped without
    // being returned.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSample(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AudioSample_SetSample__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes buffer together with an explicit length; the managed side does not compare length with
  /// the buffer's size.
  /// </summary>
  public Result SetSample(CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AudioSample_SetSample__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a raw native address and a byte count, so that memory must stay valid for the duration
  /// of the call.
  /// </summary>
  public Result SetSample(nint data, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AudioSample_SetSample__SWIG_2(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The length comes from the native sample and overrides the base media sample.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2AudioSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read passes the stream's native pointer and a byte count; Write takes no count and passes only
  /// the stream.
  /// </summary>
  public override Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AudioSample_Read(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AudioSample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
