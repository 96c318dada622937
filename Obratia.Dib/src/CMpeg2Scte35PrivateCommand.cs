/*
 * Wraps a native SCTE-35 private splice command, which carries a uint identifier and a private
 * byte payload. It also offers the usual type, length, binary read and write, XML and property
 * calls. All of these are forwarded to the native object through ModulePINVOKE. Getters that
 * return objects wrap the native pointer they receive, yielding null for a zero pointer and an
 * owning wrapper otherwise. Every call rethrows a pending native exception before returning.
 * Dispose deletes the native object only when this wrapper owns it.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg2Scte35PrivateCommand : CMpeg2Scte35SpliceCommand {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer from the native upcast; swigCPtr keeps the unconverted
  /// pointer for this class's own native calls.
  /// </summary>
  public CMpeg2Scte35PrivateCommand(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Scte35PrivateCommand_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Scte35PrivateCommand obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // The ownership flag is cleared before the delete and the handle is zeroed afterwards, so
      // repeated Dispose calls delete at most once.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Scte35PrivateCommand(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  static public void AutoUpcast(ref CMpeg2Scte35PrivateCommand dibObject) {
  }

  static public CMpeg2Scte35PrivateCommand Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquire is called on the source first; the new wrapper is then created as owner of that
    // interface pointer.
    dibObject.Acquire();
    CMpeg2Scte35PrivateCommand ret = new CMpeg2Scte35PrivateCommand(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }
  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }
  public CMpeg2Scte35PrivateCommand() : this(ModulePINVOKE.new_CMpeg2Scte35PrivateCommand(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetCommandType() {
    byte ret = ModulePINVOKE.CMpeg2Scte35PrivateCommand_GetCommandType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetIdentifier() {
    uint ret = ModulePINVOKE.CMpeg2Scte35PrivateCommand_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetIdentifier(uint value) {
    // The outcome comes back as an owned Result; only a pending native exception throws.
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35PrivateCommand_SetIdentifier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetPrivateBytes() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Scte35PrivateCommand_GetPrivateBytes(swigCPtr);
    // A zero pointer becomes null. Otherwise the wrapper owns the returned native array and
    // deletes it when disposed.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPrivateBytes(CByteArray private_bytes) {
    // A null private_bytes reaches the native setter as a zero handle through getCPtr.
    ModulePINVOKE.CMpeg2Scte35PrivateCommand_SetPrivateBytes(swigCPtr, CByteArray.getCPtr(private_bytes));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetBuffer() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Scte35PrivateCommand_GetBuffer(swigCPtr);
    // Ownership works as in GetPrivateBytes: null for a zero pointer, otherwise a CString that
    // deletes the native string on Dispose.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetLength() {
    ushort ret = ModulePINVOKE.CMpeg2Scte35PrivateCommand_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// splice_command_length is a ushort, so the value passed is limited to 0 to 65535.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort splice_command_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35PrivateCommand_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), splice_command_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35PrivateCommand_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result ToXml(SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand splice_command) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35PrivateCommand_ToXml(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand.getCPtr(splice_command)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35PrivateCommand_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
