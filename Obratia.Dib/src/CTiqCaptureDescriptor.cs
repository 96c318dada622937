/*
 * Wraps a native capture descriptor, a CTiqDescriptor built either empty or from a clip name, a
 * timecode value and a channel name. Its length, read and write are forwarded to native code. Like
 * the other wrappers, it keeps its own native pointer next to the base's upcast one and deletes
 * the native object on Dispose only while it owns it. After each call it rethrows any pending
 * native exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqCaptureDescriptor : CTiqDescriptor {
  internal new HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by CTiqCaptureDescriptor_SWIGUpcast, while this class
  /// keeps the original in its hiding swigCPtr.
  /// </summary>
  public CTiqCaptureDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqCaptureDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CTiqCaptureDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes this level's native object only when owned, clears ownership, then lets the base
  /// dispose under the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqCaptureDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  static public void AutoUpcast(ref CTiqCaptureDescriptor dibObject) {
  }

  static public CTiqCaptureDescriptor Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }

    // Acquire comes before wrapping because the new wrapper owns the interface pointer and deletes
    // it when disposed.
    dibObject.Acquire();
    CTiqCaptureDescriptor ret = new CTiqCaptureDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    CTiqCaptureDescriptor.AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// A byte-sized type code read once from native code at class initialisation.
  /// </summary>
  public readonly static byte Type = ModulePINVOKE.CTiqCaptureDescriptor_Type_get();
  public CTiqCaptureDescriptor() : this(ModulePINVOKE.new_CTiqCaptureDescriptor__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The CString arguments go through getCPtr, so a null name reaches native code as a null
  /// pointer.
  /// </summary>
  public CTiqCaptureDescriptor(CString clipName, long timecode, CString channelName) : this(ModulePINVOKE.new_CTiqCaptureDescriptor__SWIG_1(CString.getCPtr(clipName), timecode, CString.getCPtr(channelName)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Length is a ushort here, matching the ushort length that Read takes.
  /// </summary>
  public override ushort GetLength() {
    ushort ret = ModulePINVOKE.CTiqCaptureDescriptor_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort length) {
    Result ret = new Result(ModulePINVOKE.CTiqCaptureDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTiqCaptureDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
