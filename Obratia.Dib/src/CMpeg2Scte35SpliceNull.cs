/*
 * Wraps a native splice-null command object using the same pattern as the other splice commands.
 * Each override passes the stored native pointer to its ModulePINVOKE entry and rethrows any
 * pending native exception before returning. Dispose deletes the native object only while this
 * wrapper owns it, and Upcast creates an owning wrapper from another CObject's interface pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2Scte35SpliceNull : CMpeg2Scte35SpliceCommand {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer while swigCPtr keeps cPtr as passed, so both levels refer to
  /// one native object.
  /// </summary>
  public CMpeg2Scte35SpliceNull(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Scte35SpliceNull_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Scte35SpliceNull obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle is zeroed afterwards, so a
  /// second call skips the native delete and still reaches base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Scte35SpliceNull(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2Scte35SpliceNull dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise Acquire is called on the source, and the new wrapper
  /// takes ownership, so disposing it triggers its own native delete.
  /// </summary>
  public static CMpeg2Scte35SpliceNull Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();
    CMpeg2Scte35SpliceNull derived = new CMpeg2Scte35SpliceNull(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  /// <summary>
  /// Constructs and owns a new native object, and throws if native construction left an exception
  /// pending.
  /// </summary>
  public CMpeg2Scte35SpliceNull() : this(ModulePINVOKE.new_CMpeg2Scte35SpliceNull(), true) {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public System.Object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public override byte GetCommandType() {
    byte ret = (byte)ModulePINVOKE.CMpeg2Scte35SpliceNull_GetCommandType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetLength() {
    ushort ret = (ushort)ModulePINVOKE.CMpeg2Scte35SpliceNull_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reader becomes a zero pointer when null, and splice_command_length is passed through
  /// unchanged for the native side to use.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort splice_command_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceNull_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), splice_command_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceNull_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a pointer-to-pointer argument, so the native side is handed the address of a command
  /// pointer.
  /// </summary>
  public override Result ToXml(SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand splice_command) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceNull_ToXml(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand.getCPtr(splice_command)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceNull_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
