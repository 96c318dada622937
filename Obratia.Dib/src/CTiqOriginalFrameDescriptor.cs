/*
 * Wraps a native descriptor built from a picture type, a frame size and a hints value. It reads
 * the three back through getters and overrides length, read and write from CTiqDescriptor. The
 * base class holds the converted pointer and this class the derived one. Dispose deletes through
 * the derived pointer when owned, then runs base.Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqOriginalFrameDescriptor : CTiqDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted before the base constructor runs.
  /// </summary>
  public CTiqOriginalFrameDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqOriginalFrameDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqOriginalFrameDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The inherited ownership flag is cleared here, so base.Dispose finds it false.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqOriginalFrameDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqOriginalFrameDescriptor dibObject) {
    // Placeholder, as swig will generate AutoUpcast() calls for CObject constructors
  }

  public static CTiqOriginalFrameDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Acquired first because the new wrapper owns the pointer.
    dibObject.Acquire();
    CTiqOriginalFrameDescriptor dibReturnObject = new CTiqOriginalFrameDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibReturnObject);
    return dibReturnObject;
  }

  public object DebugProperties {
    get {
    return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// All three values go straight to native code and the wrapper owns the result. This wrapper
  /// offers no setters, so the values come only from this constructor or from Read.
  /// </summary>
  public CTiqOriginalFrameDescriptor(byte pictureType, int frameSize, int hints) : this(ModulePINVOKE.new_CTiqOriginalFrameDescriptor__SWIG_1(pictureType, frameSize, hints), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetPictureType() {
    // Each getter asks native code again instead of reading a cached field.
    byte ret = ModulePINVOKE.CTiqOriginalFrameDescriptor_GetPictureType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFrameSize() {
    int ret = ModulePINVOKE.CTiqOriginalFrameDescriptor_GetFrameSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetHints() {
    int ret = ModulePINVOKE.CTiqOriginalFrameDescriptor_GetHints(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetLength() {
    // A ushort length, so at most 65535.
    ushort ret = ModulePINVOKE.CTiqOriginalFrameDescriptor_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort length) {
    // Reads through an existing reader with the given length, replacing the native object's
    // values.
    Result ret = new Result(ModulePINVOKE.CTiqOriginalFrameDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTiqOriginalFrameDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type code read once at class initialisation.
  /// </summary>
  public readonly static byte Type = ModulePINVOKE.CTiqOriginalFrameDescriptor_Type_get();
}

}
