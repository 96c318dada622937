/*
 * Wraps a native time signal command as a CMpeg2Scte35SpliceCommand. It exposes a single signed
 * 64-bit splice time that can be set outright or moved by an offset, plus the usual binary, XML
 * and property conversion. Each method forwards this wrapper's native pointer to ModulePINVOKE and
 * throws any pending native exception afterwards.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg2Scte35TimeSignal : CMpeg2Scte35SpliceCommand {
  private HandleRef swigCPtr;

  /// <summary>
  /// The raw pointer stays here, and the base gets the one from CMpeg2Scte35TimeSignal_SWIGUpcast.
  /// </summary>
  public CMpeg2Scte35TimeSignal(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Scte35TimeSignal_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Scte35TimeSignal obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks, deletes the native object only when owned, zeroes the handle, then disposes the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Scte35TimeSignal(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public static void AutoUpcast(ref CMpeg2Scte35TimeSignal dibObject) { }
  public static CMpeg2Scte35TimeSignal Upcast(Obratia.Dib.CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // Acquire comes first since the new owning wrapper deletes this same pointer on disposal.
    dibObject.Acquire();

    CMpeg2Scte35TimeSignal upcastedObject = new CMpeg2Scte35TimeSignal(dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref upcastedObject);

    return upcastedObject;
  }

  public object DebugProperties
  {
    get 
    {
      return Module.DebugProperties.Create(this);
    }
  }


  public CMpeg2Scte35TimeSignal() : this(ModulePINVOKE.new_CMpeg2Scte35TimeSignal(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetCommandType() {
    byte ret = ModulePINVOKE.CMpeg2Scte35TimeSignal_GetCommandType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base accessor, so callers holding CMpeg2Scte35SpliceCommand reach this time
  /// value.
  /// </summary>
  public override long GetSpliceTime() {
    long ret = ModulePINVOKE.CMpeg2Scte35TimeSignal_GetSpliceTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets an absolute value and returns an owned Result for the outcome.
  /// </summary>
  public override Result SetSpliceTime(long value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35TimeSignal_SetSpliceTime(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a signed offset, so it can move the time in either direction. The outcome is returned as
  /// an owned Result.
  /// </summary>
  public override Result AdjustSpliceTime(long offset) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35TimeSignal_AdjustSpliceTime(swigCPtr, offset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The length is a ushort, the same type Read takes for splice_command_length.
  /// </summary>
  public override ushort GetLength() {
    ushort ret = ModulePINVOKE.CMpeg2Scte35TimeSignal_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the reader's pointer and the expected length through to native code.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort splice_command_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35TimeSignal_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), splice_command_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35TimeSignal_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result ToXml(SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand splice_command) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35TimeSignal_ToXml(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand.getCPtr(splice_command)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35TimeSignal_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
