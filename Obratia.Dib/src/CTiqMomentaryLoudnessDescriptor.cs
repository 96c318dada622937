/*
 * Wraps a native descriptor that holds double values, which AddValue appends and GetValue reads by
 * index, on top of the CTiqDescriptor wrapper. The base class receives the converted pointer and
 * this class keeps the derived one. Dispose deletes through the derived pointer before handing
 * over to base.Dispose. Length, read and write override the base versions, so serialisation goes
 * through this type's native functions.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqMomentaryLoudnessDescriptor : CTiqDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted before the base constructor runs, so the base only ever sees the
  /// converted pointer.
  /// </summary>
  public CTiqMomentaryLoudnessDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqMomentaryLoudnessDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqMomentaryLoudnessDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The inherited ownership flag is cleared here, so base.Dispose finds it false.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqMomentaryLoudnessDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqMomentaryLoudnessDescriptor dibObject) {
    // Placeholder, as swig will generate AutoUpcast() calls for CObject constructors
  }

  public static CTiqMomentaryLoudnessDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Acquired first because the returned wrapper owns the pointer and deletes it on its own
    // Dispose.
    dibObject.Acquire();
    CTiqMomentaryLoudnessDescriptor dibReturnObject = new CTiqMomentaryLoudnessDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibReturnObject);
    return dibReturnObject;
  }

  public object DebugProperties {
    get {
    return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public CTiqMomentaryLoudnessDescriptor() : this(ModulePINVOKE.new_CTiqMomentaryLoudnessDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    // The count is read from native code on each call; this wrapper caches nothing.
    int ret = ModulePINVOKE.CTiqMomentaryLoudnessDescriptor_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetValue(int index, out double value) {
    // Native code fills value through the out parameter. The outcome is reported in the returned
    // Result; an exception is thrown only when one is pending.
    Result ret = new Result(ModulePINVOKE.CTiqMomentaryLoudnessDescriptor_GetValue(swigCPtr, index, out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddValue(double value) {
    // The value is appended in native code; failure shows up in the returned Result.
    Result ret = new Result(ModulePINVOKE.CTiqMomentaryLoudnessDescriptor_AddValue(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetLength() {
    // A ushort length, so the serialised size is at most 65535.
    ushort ret = ModulePINVOKE.CTiqMomentaryLoudnessDescriptor_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort length) {
    Result ret = new Result(ModulePINVOKE.CTiqMomentaryLoudnessDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTiqMomentaryLoudnessDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type code read once at class initialisation. It is a byte, unlike the uint CTiqMetadata.Type.
  /// </summary>
  public readonly static byte Type = ModulePINVOKE.CTiqMomentaryLoudnessDescriptor_Type_get();
}

}
