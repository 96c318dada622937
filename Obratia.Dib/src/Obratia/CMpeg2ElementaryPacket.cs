/*
 * Wraps a native MPEG-2 elementary packet object so managed code can read and change it through
 * P/Invoke calls in ModulePINVOKE. Each accessor passes the held handle to a matching native
 * function, checks SWIGPendingException, and rethrows any exception recorded on the native side
 * before returning. Native objects handed back (substream, payload, private data) are wrapped in
 * new managed objects that own their native memory, while setters pass only the argument's handle.
 * Dispose releases owned native memory under a lock and then chains to the base class, and Upcast
 * converts a generic CObject into this type after calling Acquire on it.
 */
namespace Obratia {
namespace Dib {
public class CMpeg2ElementaryPacket : CMpeg2CodingUnit {
  /// <summary>
  /// Handle to the native object as this derived type; the base class is given the
  /// SWIGUpcast-converted pointer, so the two handles can differ. It is reset to a zero handle by
  /// Dispose.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// When cMemoryOwn is true, Dispose on this wrapper calls the native delete; the base constructor
  /// receives the pointer after SWIGUpcast converts it to the base type.
  /// </summary>
  public CMpeg2ElementaryPacket(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2ElementaryPacket_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle rather than throwing, so the setters below pass a null
  /// native pointer when given null.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2ElementaryPacket obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps concurrent calls from deleting twice. swigCMemOwn is cleared before the delete,
  /// so a repeated call skips it. The handle is zeroed even for a non-owning wrapper, and
  /// base.Dispose runs on every call, including when the handle is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ElementaryPacket(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty for this type, so the reference passed in comes back unchanged after GetSubstream-style
  /// wrapping or Upcast.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2ElementaryPacket dibObject) {
  }

  /// <summary>
  /// Null in gives null out. Otherwise Acquire runs before an owning wrapper is built, and the
  /// wrapper is made from GetInterfaceCPtr rather than from the CObject's own handle.
  /// </summary>
  public new static CMpeg2ElementaryPacket Upcast(CObject dibObject) {
    if ((dibObject == null))
        return null;

    dibObject.Acquire();
    CMpeg2ElementaryPacket rTypedObject = new CMpeg2ElementaryPacket(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref rTypedObject);
    return rTypedObject;
  }

  /// <summary>
  /// Builds a new object through Module.DebugProperties.Create on every read; nothing is cached.
  /// </summary>
  public object DebugProperties {
    get { 
      return Module.DebugProperties.Create(this);
    }
  }


  /// <summary>
  /// Overrides the base accessor, so a CMpeg2CodingUnit reference to this object reaches the
  /// packet's own native GetUnitType.
  /// </summary>
  public override byte GetUnitType() {
    byte ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetUnitType(swigCPtr);
    // Native code records an exception instead of unwinding into managed code. Without this check,
    // the call would return whatever ret holds and the error would be lost.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetStreamIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetStreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPacketLength() {
    int ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetPacketLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetPriorityIndicator() {
    bool ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetPriorityIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Boolean setters return nothing; only the pending-exception check reports a native failure.
  /// </summary>
  public void SetPriorityIndicator(bool value) {
    ModulePINVOKE.CMpeg2ElementaryPacket_SetPriorityIndicator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetDataAlignmentIndicator() {
    bool ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetDataAlignmentIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDataAlignmentIndicator(bool value) {
    ModulePINVOKE.CMpeg2ElementaryPacket_SetDataAlignmentIndicator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetCopyright() {
    bool ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetCopyright(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCopyright(bool value) {
    ModulePINVOKE.CMpeg2ElementaryPacket_SetCopyright(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetOriginalOrCopy() {
    bool ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetOriginalOrCopy(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOriginalOrCopy(bool value) {
    ModulePINVOKE.CMpeg2ElementaryPacket_SetOriginalOrCopy(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetHeaderDataLength() {
    byte ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetHeaderDataLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetPresentationTimestamp() {
    long ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetPresentationTimestamp(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the boolean setters, this returns a Result built from a native pointer with ownership
  /// set, so the caller gets a status object it can dispose.
  /// </summary>
  public Result SetPresentationTimestamp(long value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacket_SetPresentationTimestamp(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDecodingTimestamp() {
    long ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetDecodingTimestamp(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetDecodingTimestamp(long value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacket_SetDecodingTimestamp(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// There is no matching setter for the clock reference in this wrapper.
  /// </summary>
  public long GetClockReference() {
    long ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetClockReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetStuffingLength() {
    byte ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetStuffingLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetStuffingLength(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacket_SetStuffingLength(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSubstreamIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetSubstreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer becomes null. Otherwise a new owning wrapper is made on every call, so
  /// two calls give two managed objects, each of which calls the native delete when disposed.
  /// </summary>
  public CMpeg2Substream GetSubstream() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ElementaryPacket_GetSubstream(swigCPtr);
    CMpeg2Substream ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2Substream(cPtr, true);
    CMpeg2Substream.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the handle of the argument is passed; a null substream reaches native code as a zero
  /// pointer through getCPtr.
  /// </summary>
  public Result SetSubstream(CMpeg2Substream substream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacket_SetSubstream(swigCPtr, CMpeg2Substream.getCPtr(substream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPayloadLength() {
    int ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetPayloadLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like GetSubstream, each call produces a separate owning CByteArray wrapper, or null for a zero
  /// pointer.
  /// </summary>
  public CByteArray GetPayload() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ElementaryPacket_GetPayload(swigCPtr);
    CByteArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the CByteArray handle, not a copy of its bytes made on the managed side; null becomes a
  /// zero pointer.
  /// </summary>
  public Result SetPayload(CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacket_SetPayload(swigCPtr, CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a fresh owning wrapper per call, or null when the native side gives a zero pointer.
  /// </summary>
  public CByteArray GetPrivateData() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ElementaryPacket_GetPrivateData(swigCPtr);
    CByteArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPrivateData(CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacket_SetPrivateData(swigCPtr, CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base GetLength with its own native entry point, separate from the
  /// GetPacketLength and GetPayloadLength calls above.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2ElementaryPacket_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two Read overloads map to distinct native functions, one taking a CStream and one taking a
  /// binary reader; both forward the uint type unchanged.
  /// </summary>
  public override Result Read(CStream stream, uint type) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacket_Read__SWIG_0_0(swigCPtr, CStream.getCPtr(stream), type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reader is an opaque SWIG pointer type, so only its handle crosses to native code.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, uint type) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacket_Read__SWIG_0_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Write mirrors Read: one overload per sink type, each returning an owning Result.
  /// </summary>
  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacket_Write__SWIG_0_0(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacket_Write__SWIG_0_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These values are fetched from native getters when the type is initialized, not written into
  /// managed code, so they always match the native library that is loaded.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2ElementaryPacket_Type_get();
  /// <summary>
  /// Stream identifier constants are read once at type initialization, like Type above.
  /// </summary>
  public readonly static byte PrivateStream1 = ModulePINVOKE.CMpeg2ElementaryPacket_PrivateStream1_get();
  public readonly static byte AudioStream = ModulePINVOKE.CMpeg2ElementaryPacket_AudioStream_get();
  public readonly static byte VideoStream = ModulePINVOKE.CMpeg2ElementaryPacket_VideoStream_get();
  public readonly static byte AncillaryStream = ModulePINVOKE.CMpeg2ElementaryPacket_AncillaryStream_get();
  public readonly static byte Discontinuity = ModulePINVOKE.CMpeg2ElementaryPacket_Discontinuity_get();
}

}
}
