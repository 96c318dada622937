/*
 * Wraps a native metadata element in a managed class and forwards each call through ModulePINVOKE
 * using the held native pointer. An instance either adopts an existing pointer with an ownership
 * flag or asks the native side to create a new object, empty or copied. After each native call, an
 * exception recorded by the native side is rethrown as a managed exception. Dispose deletes the
 * native object only when this wrapper owns it, clears the pointer, then hands off to the base
 * class.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CDolbyVisionMetadata : COrderedMetadataElement {
  /// <summary>
  /// Pointer to this class's own native object, kept apart from the upcast pointer the base class
  /// holds; it becomes zero after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; the base receives the upcast
  /// pointer while this field keeps the original.
  /// </summary>
  public CDolbyVisionMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDolbyVisionMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDolbyVisionMetadata obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing on a null dereference here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance keeps concurrent Dispose calls from deleting the native object more
    // than once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated call cannot delete the same
          // object twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDolbyVisionMetadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base cleanup runs even when the handle was already zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Automatically upcasts an object.
  /// </summary>
  /// <param name="dibObject">Object to be automatically upcast.</param>
  public new static void AutoUpcast(ref CDolbyVisionMetadata dibObject) {
  }

  /// <summary>
  /// Upcasts an object.
  /// </summary>
  /// <param name="dibObject">Object to be upcast.</param>
  /// <returns>Inheritor of object, or null if the passed object is null.</returns>
  public new static CDolbyVisionMetadata Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // The new wrapper is created with ownership and deletes its pointer on Dispose, so the source
    // object is acquired first.
    dibObject.Acquire();
    CDolbyVisionMetadata result = new CDolbyVisionMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    CDolbyVisionMetadata.AutoUpcast(ref result);
    return result;
  }

  public new System.Object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CDolbyVisionMetadata(CDolbyVisionMetadata element) : this(ModulePINVOKE.new_CDolbyVisionMetadata__SWIG_0(CDolbyVisionMetadata.getCPtr(element)), true) {
    // A native failure during construction surfaces here as a managed exception.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CDolbyVisionMetadata() : this(ModulePINVOKE.new_CDolbyVisionMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CDolbyVisionFrameData GetFrameData() {
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionMetadata_GetFrameData(swigCPtr);
    // A zero pointer yields null; otherwise the returned wrapper owns the native frame data and
    // deletes it when disposed.
    CDolbyVisionFrameData ret = (cPtr == IntPtr.Zero) ? null : new CDolbyVisionFrameData(cPtr, true);
    CDolbyVisionFrameData.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameData(CDolbyVisionFrameData frameData) {
    // A null frameData reaches the native side as a zero pointer through getCPtr.
    ModulePINVOKE.CDolbyVisionMetadata_SetFrameData(swigCPtr, CDolbyVisionFrameData.getCPtr(frameData));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CDolbyVisionMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    // The Result wrapper owns the native result it is given, and the pending-exception check still
    // runs before it is returned.
    Result ret = new Result(ModulePINVOKE.CDolbyVisionMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CDolbyVisionMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Encode(CMediaProperties properties) {
    Result ret = new Result(ModulePINVOKE.CDolbyVisionMetadata_Encode(swigCPtr, CMediaProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Decode(CMediaProperties properties) {
    Result ret = new Result(ModulePINVOKE.CDolbyVisionMetadata_Decode(swigCPtr, CMediaProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CDolbyVisionMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from the native side once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CDolbyVisionMetadata_Type_get();
}

}
