/*
 * Wraps a native ordered metadata element that carries one operation message, for reading and
 * writing it through CBinaryReader and CBinaryWriter handles. The message can be reached in two
 * ways that differ in ownership. The message property returns a non-owning view tied to this
 * element, while GetOperationMessage returns a wrapper that owns what the native call hands back.
 * Other calls forward through ModulePINVOKE on swigCPtr and rethrow any native exception left
 * pending.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CScte104Metadata : COrderedMetadataElement {
  /// <summary>
  /// Holds the derived-type pointer, separate from the one the base keeps after SWIGUpcast. Dispose
  /// sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  public CScte104Metadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CScte104Metadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte104Metadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before delete_CScte104Metadata so a repeated Dispose does
        // not delete again. base.Dispose is still reached on every call.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte104Metadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public static readonly uint Type = ModulePINVOKE.CScte104Metadata_Type_get();
  public static void AutoUpcast(ref CScte104Metadata dibObject) {
  }
  public static CScte104Metadata Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    // Acquire happens before an owning wrapper is built over the source's interface pointer, which
    // is used as this type without a check.
    dibObject.Acquire();
    CScte104Metadata description = new CScte104Metadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref description);
    return description;
  }
  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  public CScte104OperationMessage message {
    set {
      ModulePINVOKE.CScte104Metadata_message_set(swigCPtr, CScte104OperationMessage.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CScte104Metadata_message_get(swigCPtr);
      // The getter's wrapper is built with cMemoryOwn false, so disposing it never deletes the
      // message. It is not auto-upcast, unlike the result of GetOperationMessage.
      CScte104OperationMessage ret = (cPtr == IntPtr.Zero) ? null : new CScte104OperationMessage(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Builds a new owned native element from element. A null element is sent as a zero pointer.
  /// </summary>
  public CScte104Metadata(CScte104Metadata element) : this(ModulePINVOKE.new_CScte104Metadata__SWIG_0(CScte104Metadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CScte104Metadata() : this(ModulePINVOKE.new_CScte104Metadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CScte104OperationMessage GetOperationMessage() {
    IntPtr cPtr = ModulePINVOKE.CScte104Metadata_GetOperationMessage(swigCPtr);
    
    // This wrapper is created as owner, unlike the one from the message property, and then goes
    // through CScte104OperationMessage.AutoUpcast.
    CScte104OperationMessage ret = (cPtr == IntPtr.Zero) ? null : new CScte104OperationMessage(cPtr, true);
    CScte104OperationMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOperationMessage(CScte104OperationMessage message) {
    // A null message is passed as a zero handle. The outcome comes back as an owned Result.
    Result ret = new Result(ModulePINVOKE.CScte104Metadata_SetOperationMessage(swigCPtr, CScte104OperationMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the length as an int, unlike the ushort lengths used by the operation classes.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CScte104Metadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length is an int here and is passed to the native reader unchanged.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CScte104Metadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CScte104Metadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CScte104Metadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
