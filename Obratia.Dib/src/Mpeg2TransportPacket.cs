/*
 * Wraps a native MPEG-2 transport packet behind a managed handle and forwards each operation to
 * ModulePINVOKE. Each instance holds a HandleRef to native memory and a flag saying whether this
 * wrapper owns that memory. Dispose or the finalizer deletes the native object only when the
 * wrapper owns it, then zeroes the handle. After most native calls, any exception recorded by the
 * native side is rethrown through SWIGPendingException. Stream reads and writes pass CStream
 * handles, and outcomes come back as Result wrappers that own the returned native pointer.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class Mpeg2TransportPacket : IDisposable {
  /// <summary>
  /// The native pointer is held as a HandleRef so this wrapper stays reachable until a native call
  /// using it returns. It becomes zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before the native delete, so a second disposal cannot delete the same object twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Pass cMemoryOwn false for a pointer owned elsewhere, so disposing this wrapper leaves the
  /// native object alive.
  /// </summary>
  public Mpeg2TransportPacket(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing, so the static Read overloads accept
  /// a null packet argument.
  /// </summary>
  public static HandleRef getCPtr(Mpeg2TransportPacket obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false but still deletes the native object if it is owned, so an
  /// undisposed packet is freed during collection.
  /// </summary>
  ~Mpeg2TransportPacket() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize runs after the native delete, so the finalizer does not repeat the work.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes an explicit Dispose with the finalizer. The zero-handle test makes repeat
  /// calls no-ops: the first call deletes and zeroes the handle, and the second call sees zero and
  /// returns.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Mpeg2TransportPacket(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Both constants are read once from native code when the type initializes, so they reflect the
  /// native library's values.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.Mpeg2TransportPacket_Type_get();
  public static readonly ushort NullPacketIdentifier = ModulePINVOKE.Mpeg2TransportPacket_NullPacketIdentifier_get();
  /// <summary>
  /// The difference is computed natively. Only its long result and any pending native exception
  /// come back.
  /// </summary>
  public static long SubtractClockReference(long minuend, long subtrahend) {
    long ret = ModulePINVOKE.Mpeg2TransportPacket_SubtractClockReference(minuend, subtrahend);
    // The native side records exceptions instead of unwinding through managed frames. This check
    // turns a recorded exception into a managed throw after the call returns.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the given packet from the stream. The returned native pointer is wrapped with ownership
  /// true, so disposing the Result frees it.
  /// </summary>
  public static Result Read(CStream stream, Mpeg2TransportPacket packet) {
    Result ret = new Result(ModulePINVOKE.Mpeg2TransportPacket_Read__SWIG_0(CStream.getCPtr(stream), Mpeg2TransportPacket.getCPtr(packet)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call also writes length through the out parameter, which is set even when the
  /// Result reports failure.
  /// </summary>
  public static Result Read(CStream stream, out int length, Mpeg2TransportPacket packet) {
    Result ret = new Result(ModulePINVOKE.Mpeg2TransportPacket_Read__SWIG_1(CStream.getCPtr(stream), out length, Mpeg2TransportPacket.getCPtr(packet)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a fresh native packet that this wrapper owns. The chained constructor has already
  /// stored the pointer when the pending check runs, so a throw here leaves cleanup to the
  /// finalizer.
  /// </summary>
  public Mpeg2TransportPacket () : this(ModulePINVOKE.new_Mpeg2TransportPacket(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Resets the packet's contents natively while keeping the same handle.
  /// </summary>
  public void Clear() {
    ModulePINVOKE.Mpeg2TransportPacket_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets the flag that IsNull reports.
  /// </summary>
  public void SetNull(bool value) {
    ModulePINVOKE.Mpeg2TransportPacket_SetNull(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsNull() {
    bool ret = ModulePINVOKE.Mpeg2TransportPacket_IsNull(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position is a long kept on the native packet and is not interpreted here.
  /// </summary>
  public long GetPosition() {
    long ret = ModulePINVOKE.Mpeg2TransportPacket_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPosition(long position) {
    ModulePINVOKE.Mpeg2TransportPacket_SetPosition(swigCPtr, position);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetErrorIndicator() {
    bool ret = ModulePINVOKE.Mpeg2TransportPacket_GetErrorIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetErrorIndicator(bool value) {
    ModulePINVOKE.Mpeg2TransportPacket_SetErrorIndicator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The discontinuity flag has no setter in this wrapper.
  /// </summary>
  public bool GetDiscontinuityIndicator() {
    bool ret = ModulePINVOKE.Mpeg2TransportPacket_GetDiscontinuityIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetPayloadStartIndicator() {
    bool ret = ModulePINVOKE.Mpeg2TransportPacket_GetPayloadStartIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPayloadStartIndicator(bool value) {
    ModulePINVOKE.Mpeg2TransportPacket_SetPayloadStartIndicator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetPriorityIndicator() {
    bool ret = ModulePINVOKE.Mpeg2TransportPacket_GetPriorityIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The identifier is returned as a ushort and can be compared with NullPacketIdentifier.
  /// </summary>
  public ushort GetPacketIdentifier() {
    ushort ret = ModulePINVOKE.Mpeg2TransportPacket_GetPacketIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPacketIdentifier(ushort value) {
    ModulePINVOKE.Mpeg2TransportPacket_SetPacketIdentifier(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The values 0 to 3 cover every pattern of a two-bit field.
  /// </summary>
  public enum Scrambling {
    ScramblingNone = 0x00,
    ScramblingReserved = 0x01,
    ScramblingEvenKey = 0x02,
    ScramblingOddKey = 0x03
  }

  /// <summary>
  /// The native int is cast without checking. A value outside 0 to 3 would arrive as an undefined
  /// enum value rather than an error.
  /// </summary>
  public Mpeg2TransportPacket.Scrambling GetScramblingControl() {
    Mpeg2TransportPacket.Scrambling ret = (Mpeg2TransportPacket.Scrambling)ModulePINVOKE.Mpeg2TransportPacket_GetScramblingControl(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four members span 0 to 3, one for each two-bit adaptation field control pattern.
  /// </summary>
  public enum AdaptationField {
    AdaptationFieldReserved = 0x00,
    AdaptationFieldPayloadOnly = 0x01,
    AdaptationFieldOnly = 0x02,
    AdaptationFieldAndPayload = 0x03
  }

  public Mpeg2TransportPacket.AdaptationField GetAdaptationFieldControl() {
    Mpeg2TransportPacket.AdaptationField ret = (Mpeg2TransportPacket.AdaptationField)ModulePINVOKE.Mpeg2TransportPacket_GetAdaptationFieldControl(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetContinuityCounter() {
    byte ret = ModulePINVOKE.Mpeg2TransportPacket_GetContinuityCounter(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is passed as an int, so any value in the enum's range, defined or not, is forwarded
  /// unchecked.
  /// </summary>
  public void SetAdaptationFieldControl(Mpeg2TransportPacket.AdaptationField value) {
    ModulePINVOKE.Mpeg2TransportPacket_SetAdaptationFieldControl(swigCPtr, (int)value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetContinuityCounter(byte value) {
    ModulePINVOKE.Mpeg2TransportPacket_SetContinuityCounter(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Use this to test for a clock reference before reading it. What GetProgramClockReference
  /// returns when none is present is decided natively.
  /// </summary>
  public bool HasProgramClockReference() {
    bool ret = ModulePINVOKE.Mpeg2TransportPacket_HasProgramClockReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetProgramClockReference() {
    long ret = ModulePINVOKE.Mpeg2TransportPacket_GetProgramClockReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProgramClockReference(long value) {
    ModulePINVOKE.Mpeg2TransportPacket_SetProgramClockReference(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bool comes straight from the native call.
  /// </summary>
  public bool ResetProgramClockReference() {
    bool ret = ModulePINVOKE.Mpeg2TransportPacket_ResetProgramClockReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer yields null. Otherwise the new CByteArray owns the pointer, and AutoUpcast
  /// takes it by ref, so it may substitute a different wrapper instance.
  /// </summary>
  public CByteArray GetPrivateData() {
    IntPtr cPtr = ModulePINVOKE.Mpeg2TransportPacket_GetPrivateData(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The buffer is passed by handle. A null CByteArray becomes a zero handle through getCPtr.
  /// </summary>
  public Result SetPrivateData(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.Mpeg2TransportPacket_SetPrivateData__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller must keep data pointing at at least length readable bytes for the duration of the
  /// call.
  /// </summary>
  public Result SetPrivateData(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.Mpeg2TransportPacket_SetPrivateData__SWIG_1(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The length getters below return bytes, so their values range from 0 to 255.
  /// </summary>
  public byte GetAdaptationFieldLength() {
    byte ret = ModulePINVOKE.Mpeg2TransportPacket_GetAdaptationFieldLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetAdaptationFieldExtensionLength() {
    byte ret = ModulePINVOKE.Mpeg2TransportPacket_GetAdaptationFieldExtensionLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetAdaptationLength() {
    byte ret = ModulePINVOKE.Mpeg2TransportPacket_GetAdaptationLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The payload length is returned as an int, unlike the byte-sized adaptation lengths above.
  /// </summary>
  public int GetPayloadLength() {
    int ret = ModulePINVOKE.Mpeg2TransportPacket_GetPayloadLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAvailableLength() {
    int ret = ModulePINVOKE.Mpeg2TransportPacket_GetAvailableLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the raw native pointer as is. The wrapper does not track it, so use it only while this
  /// packet is undisposed.
  /// </summary>
  public IntPtr GetPayloadData() {
    IntPtr ret = ModulePINVOKE.Mpeg2TransportPacket_GetPayloadData(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Appends a single byte. The overload below appends count bytes from buffer, and each reports
  /// through its own Result.
  /// </summary>
  public Result AddPayloadData(byte data) {
    Result ret = new Result(ModulePINVOKE.Mpeg2TransportPacket_AddPayloadData__SWIG_0(swigCPtr, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddPayloadData(IntPtr buffer, int count) {
    Result ret = new Result(ModulePINVOKE.Mpeg2TransportPacket_AddPayloadData__SWIG_1(swigCPtr, buffer, count), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is computed natively from the packet's current state.
  /// </summary>
  public int GetElementaryPacketLength() {
    int ret = ModulePINVOKE.Mpeg2TransportPacket_GetElementaryPacketLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This instance overload takes a position and a raw data pointer instead of a stream. The caller
  /// supplies the memory data points to.
  /// </summary>
  public Result Read(long position, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.Mpeg2TransportPacket_Read__SWIG_2(swigCPtr, position, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes this packet to the stream through its handle. A failure is reported in the Result
  /// rather than thrown, unless the native side records an exception.
  /// </summary>
  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.Mpeg2TransportPacket_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both stream handles go to one native routine, and its outcome is returned as an owned Result.
  /// </summary>
  public static Result LoopbackTest(CStream read, CStream write) {
    Result ret = new Result(ModulePINVOKE.Mpeg2TransportPacket_LoopbackTest(CStream.getCPtr(read), CStream.getCPtr(write)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
