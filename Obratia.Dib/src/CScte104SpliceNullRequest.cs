/*
 * Wraps a native splice null request as a CScte104Operation subtype that adds no accessors of its
 * own beyond identifier, data length, Read, Write and properties. It keeps the derived pointer in
 * swigCPtr, hands the upcast pointer to the base, and on disposal deletes the derived native
 * object before the base Dispose runs.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CScte104SpliceNullRequest : CScte104Operation {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast address and the same ownership flag.
  /// </summary>
  public CScte104SpliceNullRequest(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CScte104SpliceNullRequest_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte104SpliceNullRequest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the inherited swigCMemOwn before base.Dispose means the base already sees false
        // when it runs.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte104SpliceNullRequest(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CScte104SpliceNullRequest dibObject) {
    return;
  }

  /// <summary>
  /// Null gives null; otherwise dibObject is acquired once and its interface pointer wrapped as an
  /// owning request, with no type check.
  /// </summary>
  public static new CScte104SpliceNullRequest Upcast(CObject dibObject) {
    if (dibObject == null) return null;

    dibObject.Acquire();

    CScte104SpliceNullRequest derivedObject = (CScte104SpliceNullRequest)new CScte104SpliceNullRequest(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derivedObject);
    return derivedObject;
  }

  public new object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Creates a new native request owned by this wrapper; a native error is rethrown after the
  /// wrapper holds the pointer.
  /// </summary>
  public CScte104SpliceNullRequest() : this(ModulePINVOKE.new_CScte104SpliceNullRequest(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ushort GetIdentifier() {
    ushort ret = ModulePINVOKE.CScte104SpliceNullRequest_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Length is reported by native code for this request type.
  /// </summary>
  public override ushort GetDataLength() {
    ushort ret = ModulePINVOKE.CScte104SpliceNullRequest_GetDataLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// data_length is passed to native code unchanged.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort data_length) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceNullRequest_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), data_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceNullRequest_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CScte104SpliceNullRequest_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CScte104SpliceNullRequest_Type_get();
  public readonly static ushort Identifier = ModulePINVOKE.CScte104SpliceNullRequest_Identifier_get();
}

}
