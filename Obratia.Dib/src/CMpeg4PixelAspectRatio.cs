/*
 * Wraps a native MPEG-4 pixel aspect ratio box. Callers can read and set the ratio either as one
 * Rational32 or as separate horizontal and vertical spacing ints. Getters return values directly,
 * while setters return the native Result, and every call rethrows a pending native exception.
 * GetSize, Read, Write and GetProperties override CMpeg4Box so the box runs its own native size,
 * serialization and property code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4PixelAspectRatio : CMpeg4Box {
  private new HandleRef swigCPtr;

  /// <summary>
  /// Keeps the unconverted pointer here and passes the converted one to CMpeg4Box, so each class's
  /// members use their own pointer form.
  /// </summary>
  public CMpeg4PixelAspectRatio(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4PixelAspectRatio_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(CMpeg4PixelAspectRatio obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// An owning wrapper deletes once: ownership is cleared before the delete and the handle is
  /// zeroed after, so later calls only reach base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4PixelAspectRatio(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4PixelAspectRatio dibObject) {
  }

  /// <summary>
  /// Null input returns null. Otherwise Acquire runs on the source before a second owning wrapper
  /// is built over its interface pointer.
  /// </summary>
  public static CMpeg4PixelAspectRatio Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg4PixelAspectRatio swigRet = new CMpeg4PixelAspectRatio(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref swigRet);
    return swigRet;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CMpeg4PixelAspectRatio() : this(ModulePINVOKE.new_CMpeg4PixelAspectRatio__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4PixelAspectRatio(long position, uint size) : this(ModulePINVOKE.new_CMpeg4PixelAspectRatio__SWIG_1(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Rational32 GetPixelAspectRatio() {
    // Returns a new owning Rational32 over the object the native call hands back.
    Rational32 ret = new Rational32(ModulePINVOKE.CMpeg4PixelAspectRatio_GetPixelAspectRatio(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPixelAspectRatio(Rational32 value) {
    // Passes the ratio by pointer, so a null value becomes a zero handle through
    // Rational32.getCPtr. The Result is returned to the caller rather than thrown.
    Result ret = new Result(ModulePINVOKE.CMpeg4PixelAspectRatio_SetPixelAspectRatio(swigCPtr, Rational32.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Horizontal and vertical spacing are read and set as separate ints through their own native
  /// entry points.
  /// </summary>
  public int GetHorizontalSpacing() {
    int ret = ModulePINVOKE.CMpeg4PixelAspectRatio_GetHorizontalSpacing(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetHorizontalSpacing(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4PixelAspectRatio_SetHorizontalSpacing(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetVerticalSpacing() {
    int ret = ModulePINVOKE.CMpeg4PixelAspectRatio_GetVerticalSpacing(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetVerticalSpacing(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4PixelAspectRatio_SetVerticalSpacing(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4PixelAspectRatio_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // A null reader or writer becomes a zero handle through getCPtr before the native call.
    Result ret = new Result(ModulePINVOKE.CMpeg4PixelAspectRatio_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4PixelAspectRatio_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg4PixelAspectRatio_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native library when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4PixelAspectRatio_Type_get();
}

}
