/*
 * Wraps a native splice request object as a CScte104Operation, keeping its own handle to the
 * derived pointer while the base receives the pointer converted by
 * CScte104SpliceRequest_SWIGUpcast. Every accessor passes that handle to a ModulePINVOKE function,
 * then rethrows anything left in SWIGPendingException before returning, so a native failure
 * surfaces as a managed exception. Setters hand back the native Result rather than throwing when a
 * value is rejected. The splice type constants at the bottom are read from the native side once,
 * when the type is first initialised. Dispose deletes the native object only when this wrapper
 * owns it, and then hands over to the base.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CScte104SpliceRequest : CScte104Operation {
  /// <summary>
  /// Handle to the derived native pointer, zeroed by Dispose. HandleRef ties it to this wrapper, so
  /// the wrapper stays reachable for the length of each native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is given the converted pointer, while this class stores cPtr itself, so each level
  /// calls native code with the pointer it was given. A cMemoryOwn of true means Dispose will
  /// delete the native object.
  /// </summary>
  public CScte104SpliceRequest(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CScte104SpliceRequest_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null through to native functions
  /// that take this type.
  /// </summary>
  public static HandleRef getCPtr(CScte104SpliceRequest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Work runs under a lock on this wrapper. swigCMemOwn is cleared before the delete, so a
  /// repeated Dispose cannot delete again, and the handle is zeroed so later calls skip the block.
  /// A wrapper that does not own its pointer only drops the handle. base.Dispose runs afterwards
  /// with swigCMemOwn, inherited from the base, already false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte104SpliceRequest(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Leaves dibObject unchanged. It hides the base class version so that Upcast can call a method
  /// typed for this class.
  /// </summary>
  public static new void AutoUpcast (ref CScte104SpliceRequest dibObject) {
  }

  /// <summary>
  /// A null argument gives null. Otherwise Acquire is called on dibObject before its interface
  /// pointer is wrapped with ownership set, because the returned wrapper's Dispose will call
  /// delete_CScte104SpliceRequest on that same native object. The actual type of dibObject is not
  /// checked, so it must already refer to a splice request.
  /// </summary>
  public static new CScte104SpliceRequest Upcast (CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CScte104SpliceRequest returnObject = new CScte104SpliceRequest(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref returnObject);
    return returnObject;
  }

  /// <summary>
  /// Builds a new value through Module.DebugProperties.Create on every read; nothing is cached.
  /// </summary>
  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates a native object and owns it. The pending-exception check runs only after the chained
  /// constructor has already stored the pointer.
  /// </summary>
  public CScte104SpliceRequest() : this(ModulePINVOKE.new_CScte104SpliceRequest(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ushort GetIdentifier() {
    ushort ret = ModulePINVOKE.CScte104SpliceRequest_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSpliceInsertType() {
    byte ret = ModulePINVOKE.CScte104SpliceRequest_GetSpliceInsertType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No range check is made here: the byte goes to native code as given, and any rejection comes
  /// back in the returned Result, which owns its native value. For example,
  /// SetSpliceInsertType(CScte104SpliceRequest.splice_cancel) passes one of the constants read
  /// below.
  /// </summary>
  public Result SetSpliceInsertType(byte splice_insert_type) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceRequest_SetSpliceInsertType(swigCPtr, splice_insert_type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSpliceEventId() {
    uint ret = ModulePINVOKE.CScte104SpliceRequest_GetSpliceEventId(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The full 32-bit value is passed on. The returned Result, not an exception, reports whether
  /// native code accepted it.
  /// </summary>
  public Result SetSpliceEventId(uint splice_event_id) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceRequest_SetSpliceEventId(swigCPtr, splice_event_id), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetUniqueProgramId() {
    ushort ret = ModulePINVOKE.CScte104SpliceRequest_GetUniqueProgramId(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetUniqueProgramId(ushort unique_program_id) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceRequest_SetUniqueProgramId(swigCPtr, unique_program_id), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetPrerollTime() {
    ushort ret = ModulePINVOKE.CScte104SpliceRequest_GetPrerollTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// pre_roll_time is a ushort, so it ranges from 0 to 65535, and no unit conversion happens on
  /// this side.
  /// </summary>
  public Result SetPrerollTime(ushort pre_roll_time) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceRequest_SetPrerollTime(swigCPtr, pre_roll_time), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetBreakDuration() {
    ushort ret = ModulePINVOKE.CScte104SpliceRequest_GetBreakDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with the other setters, the value is forwarded unchanged and the outcome is read from the
  /// Result.
  /// </summary>
  public Result SetBreakDuration(ushort break_duration) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceRequest_SetBreakDuration(swigCPtr, break_duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetAvailNum() {
    byte ret = ModulePINVOKE.CScte104SpliceRequest_GetAvailNum(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAvailNum(byte avail_num) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceRequest_SetAvailNum(swigCPtr, avail_num), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetAvailsExpected() {
    byte ret = ModulePINVOKE.CScte104SpliceRequest_GetAvailsExpected(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAvailsExpected(byte avails_expected) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceRequest_SetAvailsExpected(swigCPtr, avails_expected), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetAutoReturn() {
    byte ret = ModulePINVOKE.CScte104SpliceRequest_GetAutoReturn(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// auto_return_flag is a whole byte, not a bool, and the wrapper passes any value from 0 to 255
  /// unchanged.
  /// </summary>
  public Result SetAutoReturn(byte auto_return_flag) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceRequest_SetAutoReturn(swigCPtr, auto_return_flag), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base operation. The value comes from native code on each call and is not cached
  /// here.
  /// </summary>
  public override ushort GetDataLength() {
    ushort ret = ModulePINVOKE.CScte104SpliceRequest_GetDataLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null reader becomes a zero handle through getCPtr. data_length is passed unchanged, and the
  /// outcome is reported in the Result.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort data_length) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceRequest_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), data_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null writer likewise becomes a zero handle. Success or failure is returned, not thrown,
  /// unless an exception is pending.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceRequest_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the given CProperties through native code; a null properties argument becomes a zero
  /// handle.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceRequest_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These static readonly values are fetched from native code during type initialisation, before
  /// any instance exists, and they do not change afterwards. No pending-exception check follows
  /// these calls.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CScte104SpliceRequest_Type_get();
  public readonly static ushort Identifier = ModulePINVOKE.CScte104SpliceRequest_Identifier_get();
  /// <summary>
  /// Splice insert type constants for use with SetSpliceInsertType, read from native code rather
  /// than written out here.
  /// </summary>
  public readonly static byte splice_start_normal = ModulePINVOKE.CScte104SpliceRequest_splice_start_normal_get();
  public readonly static byte splice_start_immediate = ModulePINVOKE.CScte104SpliceRequest_splice_start_immediate_get();
  public readonly static byte splice_end_normal = ModulePINVOKE.CScte104SpliceRequest_splice_end_normal_get();
  public readonly static byte splice_end_immediate = ModulePINVOKE.CScte104SpliceRequest_splice_end_immediate_get();
  public readonly static byte splice_cancel = ModulePINVOKE.CScte104SpliceRequest_splice_cancel_get();
}
}
