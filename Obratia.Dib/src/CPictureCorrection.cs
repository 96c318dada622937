/*
 * Wraps a native picture-correction object behind managed methods. Every call passes the held
 * native pointer through ModulePINVOKE, then rethrows any exception the native side left pending.
 * Construction either adopts an existing pointer or asks native code for a new object. The base
 * class gets the upcast pointer while this class keeps its own. Dispose deletes the native object
 * once, and only when this wrapper owns it, then hands over to the base class, so releases chain
 * down the hierarchy.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CPictureCorrection : CCorrectionAnalysis {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type while swigCPtr keeps the original, so
  /// the two fields may hold different addresses for one native object.
  /// </summary>
  public CPictureCorrection(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPictureCorrection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPictureCorrection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock so two concurrent disposals cannot both delete. Ownership is cleared before
  /// the native delete, so a repeated call finds it false and only zeroes the handle. base.Dispose
  /// runs even when the handle was already zero, letting the base class release its own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPictureCorrection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CPictureCorrection dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise Acquire runs on the source before the new wrapper,
  /// created with ownership, takes the source's interface pointer.
  /// </summary>
  public static CPictureCorrection Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CPictureCorrection obj = new CPictureCorrection(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref obj);
    return obj;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The parameter Type shadows the static Type field, so the argument value, not the field,
  /// reaches the native constructor. The pending-exception check throws if native construction
  /// failed.
  /// </summary>
  public CPictureCorrection(uint Type) : this(ModulePINVOKE.new_CPictureCorrection__SWIG_0(Type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CPictureCorrection(uint Type, uint picture) : this(ModulePINVOKE.new_CPictureCorrection__SWIG_1(Type, picture), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CPictureCorrection_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CPictureCorrection_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CPictureCorrection_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetPicture() {
    uint ret = ModulePINVOKE.CPictureCorrection_GetPicture(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPicture(uint picture) {
    ModulePINVOKE.CPictureCorrection_SetPicture(swigCPtr, picture);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CPictureCorrection_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the type is initialised, so later native-side changes are not
  /// seen here.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CPictureCorrection_Type_get();
  public readonly static uint Frame = ModulePINVOKE.CPictureCorrection_Frame_get();
  public readonly static uint UpperField = ModulePINVOKE.CPictureCorrection_UpperField_get();
  public readonly static uint LowerField = ModulePINVOKE.CPictureCorrection_LowerField_get();
}
}
