/*
 * Wraps a native SCTE-35 bandwidth reservation splice command. Command type, length, binary read
 * and write, XML conversion and property queries are all forwarded to the native object through
 * ModulePINVOKE. A pending native exception is rethrown after every call, before any value is
 * returned. The wrapper keeps its own native pointer, while the base class holds the pointer
 * converted by the native upcast. The ownership flag given at construction decides whether Dispose
 * deletes the native object. Unlike the avail descriptor, it adds no getters or setters of its
 * own.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg2Scte35BandwidthReservation : CMpeg2Scte35SpliceCommand {
  private HandleRef swigCPtr;

  public CMpeg2Scte35BandwidthReservation(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Scte35BandwidthReservation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Scte35BandwidthReservation obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// lock(this) serializes concurrent Dispose calls. Because the ownership flag is cleared before
  /// the delete, only the first call deletes the native object. base.Dispose runs on every call,
  /// even once the handle is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Scte35BandwidthReservation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  static public void AutoUpcast(ref CMpeg2Scte35BandwidthReservation dibObject) {
  }

  static public CMpeg2Scte35BandwidthReservation Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquire is called on the source first; the new wrapper is then created as owner of that
    // interface pointer.
    dibObject.Acquire();
    CMpeg2Scte35BandwidthReservation ret = new CMpeg2Scte35BandwidthReservation(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }
  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }
  /// <summary>
  /// Creates a new native object owned by this wrapper; a native failure throws from the
  /// constructor.
  /// </summary>
  public CMpeg2Scte35BandwidthReservation() : this(ModulePINVOKE.new_CMpeg2Scte35BandwidthReservation(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetCommandType() {
    byte ret = ModulePINVOKE.CMpeg2Scte35BandwidthReservation_GetCommandType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetLength() {
    ushort ret = ModulePINVOKE.CMpeg2Scte35BandwidthReservation_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// splice_command_length is a ushort, so the value passed is limited to 0 to 65535.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort splice_command_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35BandwidthReservation_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), splice_command_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35BandwidthReservation_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result ToXml(SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand splice_command) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35BandwidthReservation_ToXml(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand.getCPtr(splice_command)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The outcome comes back as an owned Result; only a pending native exception throws.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35BandwidthReservation_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
