/*
 * Wraps a native time signal request as a CScte104Operation, holding its own handle to the derived
 * pointer while the base gets the pointer converted by CScte104TimeSignalRequest_SWIGUpcast. Each
 * method forwards to ModulePINVOKE with that handle and rethrows any pending SWIGPendingException
 * afterwards. Unlike the splice request, it exposes pre-roll time for reading only. Dispose
 * deletes the native object only when owned, then calls the base.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CScte104TimeSignalRequest : CScte104Operation {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the converted pointer, while this level keeps cPtr itself for its own native
  /// calls.
  /// </summary>
  public CScte104TimeSignalRequest(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CScte104TimeSignalRequest_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte104TimeSignalRequest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn, inherited from the base, is cleared under the lock before the delete, so a
  /// repeated Dispose cannot delete twice. base.Dispose then sees it as false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte104TimeSignalRequest(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast (ref CScte104TimeSignalRequest dibObject) {
  }

  /// <summary>
  /// Acquire comes before wrapping because the wrapper is created with ownership and its Dispose
  /// deletes the native object. The type of dibObject is not checked.
  /// </summary>
  public static new CScte104TimeSignalRequest Upcast (CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CScte104TimeSignalRequest returnObject = new CScte104TimeSignalRequest(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref returnObject);
    return returnObject;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates and owns a new native object; a pending exception is thrown only after the pointer is
  /// stored.
  /// </summary>
  public CScte104TimeSignalRequest() : this(ModulePINVOKE.new_CScte104TimeSignalRequest(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ushort GetIdentifier() {
    ushort ret = ModulePINVOKE.CScte104TimeSignalRequest_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read-only here, since this class exposes no setter for the value.
  /// </summary>
  public ushort GetPrerollTime() {
    ushort ret = ModulePINVOKE.CScte104TimeSignalRequest_GetPrerollTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetDataLength() {
    ushort ret = ModulePINVOKE.CScte104TimeSignalRequest_GetDataLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null reader maps to a zero handle, and data_length passes through unchanged.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort data_length) {
    Result ret = new Result(ModulePINVOKE.CScte104TimeSignalRequest_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), data_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null writer maps to a zero handle; the Result carries the outcome.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CScte104TimeSignalRequest_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CScte104TimeSignalRequest_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code at type initialisation.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CScte104TimeSignalRequest_Type_get();
  public readonly static ushort Identifier = ModulePINVOKE.CScte104TimeSignalRequest_Identifier_get();
}
}
