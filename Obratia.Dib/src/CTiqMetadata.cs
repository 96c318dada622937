/*
 * Wraps a native metadata element that holds one message, adding its own length, read, write and
 * properties overrides to the COrderedMetadataElement wrapper. The base class receives the pointer
 * converted by CTiqMetadata_SWIGUpcast, while this class keeps the derived pointer, so each level
 * calls native code with the pointer it expects. Dispose deletes through the derived pointer and
 * then runs the base Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqMetadata : COrderedMetadataElement {
  /// <summary>
  /// Handle to the derived native type, separate from the converted handle the base holds. It is
  /// zeroed on Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  public CTiqMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited from the base class. Clearing it before base.Dispose means the
        // base sees the object as no longer owned.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqMetadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs inside the same lock, even when this handle was already zero.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqMetadata dibObject) {
    // Placeholder, as swig will generate AutoUpcast() calls for CObject constructors
  }

  public static CTiqMetadata Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // The source is acquired because the returned wrapper owns its pointer and deletes it on its
    // own Dispose.
    dibObject.Acquire();
    CTiqMetadata dibReturnObject = new CTiqMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibReturnObject);
    return dibReturnObject;
  }

  public object DebugProperties {
    get {
    return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Copy constructor. A null element reaches native code as a zero handle.
  /// </summary>
  public CTiqMetadata(CTiqMetadata element) : this(ModulePINVOKE.new_CTiqMetadata__SWIG_0(CTiqMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTiqMetadata() : this(ModulePINVOKE.new_CTiqMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTiqMessage GetTiqMessage() {
global::System.IntPtr cPtr = ModulePINVOKE.CTiqMetadata_GetTiqMessage(swigCPtr);
    // The message comes back as an owning wrapper (true), so it must be disposed separately from
    // this metadata object. A zero pointer gives null.
    Obratia.Dib.CTiqMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new Obratia.Dib.CTiqMessage(cPtr, true);
Obratia.Dib.CTiqMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTiqMessage(CTiqMessage message) {
    // A null message is passed to native code as a zero handle.
    Result ret = new Result(ModulePINVOKE.CTiqMetadata_SetTiqMessage(swigCPtr, CTiqMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Length is an int here, unlike the ushort lengths of messages and descriptors.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CTiqMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CTiqMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTiqMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CTiqMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is initialised, and fixed afterwards.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CTiqMetadata_Type_get();
}

}
