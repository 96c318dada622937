/*
 * Wraps a native splice-insert command object for managed callers. Each method passes the stored
 * native pointer (swigCPtr) to the matching ModulePINVOKE entry, then rethrows any exception the
 * native layer left pending before returning the value. Plain fields come back as cast primitives,
 * while operations that can fail return a Result that owns its own native handle. Lifetime runs
 * through Dispose, which frees the native object only when this wrapper owns it, and through
 * Upcast, which builds an owning wrapper over another CObject's interface pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2Scte35SpliceInsert : CMpeg2Scte35SpliceCommand {
  /// <summary>
  /// Native pointer viewed as this derived type. The base class holds its own upcast pointer to the
  /// same object, and this handle is set to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast entry, while this class keeps cPtr as
  /// passed, so both levels address one native object. cMemoryOwn decides whether Dispose deletes
  /// it.
  /// </summary>
  public CMpeg2Scte35SpliceInsert(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Scte35SpliceInsert_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// failing here in managed code.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2Scte35SpliceInsert obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls on one wrapper. The ownership flag is cleared
  /// before the native delete so a repeated call cannot delete twice, and the zeroed handle makes
  /// the outer check false on any later call. base.Dispose runs in every case, including when this
  /// handle was already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Scte35SpliceInsert(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2Scte35SpliceInsert dibObject) {
  }

  /// <summary>
  /// A null input yields null without touching native code. Acquire runs on the source object
  /// before the new wrapper is created with ownership set, so disposing the returned wrapper issues
  /// its own native delete independently of dibObject.
  /// </summary>
  public static CMpeg2Scte35SpliceInsert Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();
    CMpeg2Scte35SpliceInsert derived = new CMpeg2Scte35SpliceInsert(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  /// <summary>
  /// Creates a fresh native object that this wrapper owns. If native construction left an exception
  /// pending, it is thrown here, after the wrapper has been built.
  /// </summary>
  public CMpeg2Scte35SpliceInsert() : this(ModulePINVOKE.new_CMpeg2Scte35SpliceInsert(), true) {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public System.Object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public override
 byte GetCommandType() {
    // Every native call is followed by this pending-exception check, so native errors surface as
    // managed exceptions instead of a returned value.
    byte ret = (byte)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetCommandType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override
 long GetSpliceTime() {
    long ret = (long)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetSpliceTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override
 Result SetSpliceTime(long value) {
    // The returned Result is constructed with ownership set, so it is responsible for the native
    // result handle it wraps.
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetSpliceTime(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override
 Result AdjustSpliceTime(long offset) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInsert_AdjustSpliceTime(swigCPtr, offset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSpliceEventId() {
    uint ret = (uint)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetSpliceEventId(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSpliceEventId(uint value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetSpliceEventId(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetSpliceEventCancelIndicator() {
    bool ret = (bool)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetSpliceEventCancelIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSpliceEventCancelIndicator(bool value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetSpliceEventCancelIndicator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetOutOfNetworkIndicator() {
    bool ret = (bool)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetOutOfNetworkIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOutOfNetworkIndicator(bool value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetOutOfNetworkIndicator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetProgramSpliceFlag() {
    bool ret = (bool)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetProgramSpliceFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProgramSpliceFlag(bool value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetProgramSpliceFlag(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetDurationFlag() {
    bool ret = (bool)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetDurationFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDurationFlag(bool value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetDurationFlag(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetSpliceImmediateFlag() {
    bool ret = (bool)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetSpliceImmediateFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSpliceImmediateFlag(bool value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetSpliceImmediateFlag(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetComponentCount() {
    byte ret = (byte)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetComponentCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is a byte, so only 0 to 255 components can be expressed through this call.
  /// </summary>
  public void SetComponentCount(byte component_count) {
    ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetComponentCount(swigCPtr, component_count);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// index goes to native code unchanged; nothing here checks it against GetComponentCount or
  /// rejects negative values.
  /// </summary>
  public byte GetComponentTag(int index) {
    byte ret = (byte)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetComponentTag(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComponentTag(int index, byte value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetComponentTag(swigCPtr, index, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetComponentSpliceTime(int index) {
    long ret = (long)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetComponentSpliceTime(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same indexing rule as GetComponentTag: the index is forwarded without any managed range check.
  /// </summary>
  public void SetComponentSpliceTime(int index, long value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetComponentSpliceTime(swigCPtr, index, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The duration is the return value and the auto_return flag is filled through the out parameter,
  /// so one native call reads both.
  /// </summary>
  public long GetBreakDuration(out bool auto_return) {
    long ret = (long)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetBreakDuration(swigCPtr, out auto_return);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Duration and auto_return are set together in one call, and the outcome comes back as an owned
  /// Result rather than through an exception.
  /// </summary>
  public Result SetBreakDuration(long value, bool auto_return) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetBreakDuration(swigCPtr, value, auto_return), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetUniqueProgramId() {
    ushort ret = (ushort)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetUniqueProgramId(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUniqueProgramId(ushort value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetUniqueProgramId(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetAvailNum() {
    byte ret = (byte)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetAvailNum(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAvailNum(byte value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetAvailNum(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetAvailsExpected() {
    byte ret = (byte)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetAvailsExpected(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAvailsExpected(byte value) {
    ModulePINVOKE.CMpeg2Scte35SpliceInsert_SetAvailsExpected(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returned as a ushort, which matches the type of the splice_command_length argument that Read
  /// takes.
  /// </summary>
  public override ushort GetLength() {
    ushort ret = (ushort)ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reader is unwrapped to its native pointer, and a null reader becomes a zero pointer.
  /// splice_command_length is forwarded as given for the native side to parse against.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort splice_command_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInsert_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), splice_command_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serializes through the native writer pointer, and success or failure is reported in the owned
  /// Result.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInsert_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The argument type is a pointer to a pointer, so the native call receives the address of a
  /// command pointer rather than a command object.
  /// </summary>
  public override Result ToXml(SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand splice_command) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInsert_ToXml(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand.getCPtr(splice_command)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the supplied CProperties through its native pointer, and the outcome comes back as an
  /// owned Result.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceInsert_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
