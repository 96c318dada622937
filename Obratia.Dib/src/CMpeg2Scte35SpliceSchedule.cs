/*
 * Wraps a native splice schedule command so managed code can read and edit it per splice and per
 * component, and move it to and from binary, XML and property form. Each instance holds a pointer
 * to the native object as this type, and the base class holds the same object as
 * CMpeg2Scte35SpliceCommand. Every method passes that pointer to a ModulePINVOKE entry point. It
 * then checks ModulePINVOKE.SWIGPendingException and throws any exception the native call left
 * pending. Dispose deletes the native object only when this wrapper owns it.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from CMpeg2Scte35SpliceCommand, so code that holds the base type reaches the overrides
/// below and, through them, this type's native entry points.
/// </summary>
public class CMpeg2Scte35SpliceSchedule : CMpeg2Scte35SpliceCommand {
  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the wrapper is not collected while a native
  /// call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The raw pointer is kept here unchanged, while the base constructor gets the pointer converted
  /// by CMpeg2Scte35SpliceSchedule_SWIGUpcast. cMemoryOwn decides whether Dispose deletes the
  /// native object.
  /// </summary>
  public CMpeg2Scte35SpliceSchedule(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null into a native call sends a null pointer
  /// instead of throwing here.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2Scte35SpliceSchedule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two concurrent calls cannot both delete. A repeat call
  /// finds a zero handle and goes straight to the base class.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The inherited ownership flag is cleared before the delete, so it already reads false for
        // any later call. A wrapper built with cMemoryOwn false only drops its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Scte35SpliceSchedule(swigCPtr);
        }
        // Zeroing the handle means a repeat Dispose cannot delete again, and any later call passes
        // a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed in every case, even when this handle was already zero.
      base.Dispose(disposing);
    }
  }
  /// <summary>
  /// Does nothing for this type, so Upcast returns the wrapper exactly as it was constructed.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2Scte35SpliceSchedule dibObject) { }
  public static CMpeg2Scte35SpliceSchedule Upcast(Obratia.Dib.CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // Acquire runs first because the new wrapper is created as an owner of the source's native
    // interface pointer. When disposed, it calls delete on that pointer apart from the source
    // wrapper.
    dibObject.Acquire();

    CMpeg2Scte35SpliceSchedule upcastedObject = new CMpeg2Scte35SpliceSchedule(dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref upcastedObject);

    return upcastedObject;
  }

  /// <summary>
  /// Each read calls Module.DebugProperties.Create with this instance, and nothing is cached here.
  /// </summary>
  public object DebugProperties
  {
    get 
    {
      return Module.DebugProperties.Create(this);
    }
  }


  /// <summary>
  /// Creates a native schedule owned by this wrapper. If the native constructor left an exception
  /// pending, it is thrown here, after the wrapper already holds the pointer.
  /// </summary>
  public CMpeg2Scte35SpliceSchedule() : this(ModulePINVOKE.new_CMpeg2Scte35SpliceSchedule(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native value comes back unchanged. Any exception the native call left pending is thrown
  /// before the return.
  /// </summary>
  public override byte GetCommandType() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetCommandType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is a byte, so this API can describe at most 255 splices.
  /// </summary>
  public byte GetSpliceCount() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetSpliceCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSpliceCount(byte count) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetSpliceCount(swigCPtr, count);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// From here on, accessors take a splice index, and some also take a component index. These are
  /// passed to native code as they are, and this wrapper does no bounds check on them.
  /// </summary>
  public uint GetSpliceEventId(int splice) {
    uint ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetSpliceEventId(swigCPtr, splice);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSpliceEventId(int splice, uint event_id) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetSpliceEventId(swigCPtr, splice, event_id);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Flags are read and written per splice. The setters return nothing, so their only failure path
  /// is a thrown pending exception.
  /// </summary>
  public bool GetSpliceEventCancelIndicator(int splice) {
    bool ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetSpliceEventCancelIndicator(swigCPtr, splice);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSpliceEventCancelIndicator(int splice, bool value) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetSpliceEventCancelIndicator(swigCPtr, splice, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetOutOfNetworkIndicator(int splice) {
    bool ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetOutOfNetworkIndicator(swigCPtr, splice);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOutOfNetworkIndicator(int splice, bool value) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetOutOfNetworkIndicator(swigCPtr, splice, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetProgramSpliceFlag(int splice) {
    bool ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetProgramSpliceFlag(swigCPtr, splice);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProgramSpliceFlag(int splice, bool value) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetProgramSpliceFlag(swigCPtr, splice, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetDurationFlag(int splice) {
    bool ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetDurationFlag(swigCPtr, splice);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDurationFlag(int splice, bool value) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetDurationFlag(swigCPtr, splice, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetSpliceImmediateFlag(int splice) {
    bool ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetSpliceImmediateFlag(swigCPtr, splice);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSpliceImmediateFlag(int splice, bool value) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetSpliceImmediateFlag(swigCPtr, splice, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Per-splice time is an unsigned 32-bit value here, unlike the signed 64-bit splice time of
  /// CMpeg2Scte35TimeSignal.
  /// </summary>
  public uint GetSpliceTime(int splice) {
    uint ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetSpliceTime(swigCPtr, splice);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSpliceTime(int splice, uint time) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetSpliceTime(swigCPtr, splice, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The component count is a byte per splice, which caps it at 255 components for each splice.
  /// </summary>
  public byte GetComponentCount(int splice) {
    byte ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetComponentCount(swigCPtr, splice);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComponentCount(int splice, byte count) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetComponentCount(swigCPtr, splice, count);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Component accessors need both the splice index and the component index.
  /// </summary>
  public byte GetComponentTag(int splice, int component) {
    byte ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetComponentTag(swigCPtr, splice, component);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComponentTag(int splice, int component, byte tag) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetComponentTag(swigCPtr, splice, component, tag);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetComponentSpliceTime(int splice, int component) {
    uint ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetComponentSpliceTime(swigCPtr, splice, component);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComponentSpliceTime(int splice, int component, uint time) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetComponentSpliceTime(swigCPtr, splice, component, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Break duration is an unsigned 64-bit value, wider than the 32-bit splice times above.
  /// </summary>
  public ulong GetBreakDuration(int splice) {
    ulong ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetBreakDuration(swigCPtr, splice);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBreakDuration(int splice, ulong duration) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetBreakDuration(swigCPtr, splice, duration);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetAutoReturn(int splice) {
    bool ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetAutoReturn(swigCPtr, splice);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAutoReturn(int splice, bool value) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetAutoReturn(swigCPtr, splice, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetUniqueProgramId(int splice) {
    ushort ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetUniqueProgramId(swigCPtr, splice);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUniqueProgramId(int splice, ushort unique_program_id) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetUniqueProgramId(swigCPtr, splice, unique_program_id);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetAvailNum(int splice) {
    byte ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetAvailNum(swigCPtr, splice);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAvailNum(int splice, byte avail_num) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetAvailNum(swigCPtr, splice, avail_num);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetAvailsExpected(int splice) {
    byte ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetAvailsExpected(swigCPtr, splice);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAvailsExpected(int splice, byte avails_expected) {
    ModulePINVOKE.CMpeg2Scte35SpliceSchedule_SetAvailsExpected(swigCPtr, splice, avails_expected);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The length is a ushort, the same type Read takes for splice_command_length.
  /// </summary>
  public override ushort GetLength() {
    ushort ret = ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the reader's native pointer and the expected command length on to native code. The
  /// returned native Result is wrapped with ownership set.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort splice_command_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceSchedule_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), splice_command_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Write, ToXml and GetProperties follow the same pattern. A null argument becomes a null pointer
  /// through getCPtr, and the outcome returns as an owned Result.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceSchedule_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result ToXml(SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand splice_command) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceSchedule_ToXml(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand.getCPtr(splice_command)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceSchedule_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
