/*
 * Wraps a native sample object that derives from CMpeg2MediaSample, built empty, from a header,
 * from an elementary packet, or from both. Two handles are kept: the base class holds the pointer
 * converted by CMpeg2Aes3Sample_SWIGUpcast, while swigCPtr keeps the original for this class's own
 * calls, and both refer to the same native object. Every wrapper call rethrows a pending native
 * exception. Sample data can be set from a raw pointer and length, and payloads can be read and
 * written either as plain bytes or through a channel status and a format code.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CMpeg2Aes3Sample : CMpeg2MediaSample {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and the shared ownership flag; swigCPtr keeps the
  /// original pointer for the calls made from this class.
  /// </summary>
  public CMpeg2Aes3Sample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Aes3Sample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Aes3Sample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This level deletes through its own pointer only when it owns the object, then chains to the
  /// base with the inherited swigCMemOwn already cleared.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Aes3Sample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not this level deleted anything, so the base can clear its own handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty body, so Upcast returns the wrapper exactly as constructed.
  /// </summary>
  public static new void AutoUpcast(ref CMpeg2Aes3Sample dibObject) {
  }

  public static new CMpeg2Aes3Sample Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // The source is acquired before an owning wrapper is made over the same interface pointer,
    // which that wrapper will pass to the native delete on disposal.
    dibObject.Acquire();
    CMpeg2Aes3Sample ret = new CMpeg2Aes3Sample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public new object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  public CMpeg2Aes3Sample(CMpeg2Aes3Header header) : this(ModulePINVOKE.new_CMpeg2Aes3Sample__SWIG_0(CMpeg2Aes3Header.getCPtr(header)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Aes3Sample() : this(ModulePINVOKE.new_CMpeg2Aes3Sample__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Null packet or header arguments reach native code as zero pointers.
  /// </summary>
  public CMpeg2Aes3Sample(CMpeg2ElementaryPacket packet, CMpeg2Aes3Header header) : this(ModulePINVOKE.new_CMpeg2Aes3Sample__SWIG_2(CMpeg2ElementaryPacket.getCPtr(packet), CMpeg2Aes3Header.getCPtr(header)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Aes3Sample(CMpeg2ElementaryPacket packet) : this(ModulePINVOKE.new_CMpeg2Aes3Sample__SWIG_3(CMpeg2ElementaryPacket.getCPtr(packet)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetChannels() {
    int ret = ModulePINVOKE.CMpeg2Aes3Sample_GetChannels(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannels(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Sample_SetChannels(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetChannelIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2Aes3Sample_GetChannelIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannelIdentifier(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Sample_SetChannelIdentifier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBitsPerSample() {
    int ret = ModulePINVOKE.CMpeg2Aes3Sample_GetBitsPerSample(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBitsPerSample(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Sample_SetBitsPerSample(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSubframes() {
    int ret = ModulePINVOKE.CMpeg2Aes3Sample_GetSubframes(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSampleFrames() {
    int ret = ModulePINVOKE.CMpeg2Aes3Sample_GetSampleFrames(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetSample(out CByteArray buffer) {
    // Eight bytes of unmanaged memory form a pointer slot large enough on 32- and 64-bit
    // processes. It is zeroed first so that, if native code writes nothing, buffer ends up null.
    IntPtr tmpPtr = Marshal.AllocHGlobal(8);
    HandleRef tmp = new HandleRef(tmpPtr, tmpPtr);
    Marshal.WriteIntPtr(tmpPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Sample_GetSample(swigCPtr, tmp), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(tmpPtr);
      Marshal.FreeHGlobal(tmpPtr);
      if (cPtr == IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(cPtr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public Result SetSample(int length, IntPtr data) {
    // data is passed through unchanged as an unmanaged pointer alongside length.
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Sample_SetSample(swigCPtr, length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPayloadLength() {
    int ret = ModulePINVOKE.CMpeg2Aes3Sample_GetPayloadLength__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetPayload(CByteArray buffer, out int length) {
    // length is filled by native code through the out parameter; a null buffer is passed as a zero
    // pointer.
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Sample_GetPayload__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer), out length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPayload(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Sample_SetPayload__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload keyed by a format code; its result can differ from the parameterless
  /// GetPayloadLength.
  /// </summary>
  public int GetPayloadLength(uint format) {
    int ret = ModulePINVOKE.CMpeg2Aes3Sample_GetPayloadLength__SWIG_1(swigCPtr, format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This payload variant also takes a channel status and a format code; null status or buffer
  /// arguments become zero pointers.
  /// </summary>
  public Result GetPayload(CMpeg2Aes3ChannelStatus status, uint format, CByteArray buffer, out int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Sample_GetPayload__SWIG_1(swigCPtr, CMpeg2Aes3ChannelStatus.getCPtr(status), format, CByteArray.getCPtr(buffer), out length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPayload(CMpeg2Aes3ChannelStatus status, uint format, CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Sample_SetPayload__SWIG_1(swigCPtr, CMpeg2Aes3ChannelStatus.getCPtr(status), format, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a pointer-to-pointer list wrapper, through which native code can hand back a list of
  /// samples.
  /// </summary>
  public Result GetFragments(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2Aes3Sample_t samples) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Sample_GetFragments(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2Aes3Sample_t.getCPtr(samples)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2Aes3Sample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base stream reader, passing the stream pointer and the requested length to
  /// native code.
  /// </summary>
  public override Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Sample_Read(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Sample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first initialised; it hides the base Type.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CMpeg2Aes3Sample_Type_get();
}

}
