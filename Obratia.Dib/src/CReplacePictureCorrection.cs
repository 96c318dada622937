/*
 * Wraps a native replace-picture correction, a picture correction that also carries an offset and
 * a replacement value. Each accessor, and each of the length, read, write and properties
 * overrides, passes this class's own native pointer and rethrows any pending native exception.
 * Disposal deletes the native object only if this wrapper owns it, then runs the
 * CPictureCorrection release and the releases further down in turn.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CReplacePictureCorrection : CPictureCorrection {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted for the base chain, which converts again for its own base, while this
  /// class keeps the unconverted address for its own calls.
  /// </summary>
  public CReplacePictureCorrection(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CReplacePictureCorrection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CReplacePictureCorrection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is the inherited one. Clearing it before the delete means any base Dispose
  /// that tests it sees no ownership, so only this level deletes the native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CReplacePictureCorrection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CReplacePictureCorrection dibObject) {
  }

  public static CReplacePictureCorrection Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CReplacePictureCorrection obj = new CReplacePictureCorrection(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref obj);
    return obj;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Both constructors own the new native object, so Dispose deletes it.
  /// </summary>
  public CReplacePictureCorrection() : this(ModulePINVOKE.new_CReplacePictureCorrection__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// offset is signed and replacement unsigned; both go unchanged to the native constructor.
  /// </summary>
  public CReplacePictureCorrection(int offset, uint replacement) : this(ModulePINVOKE.new_CReplacePictureCorrection__SWIG_1(offset, replacement), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetOffset() {
    int ret = ModulePINVOKE.CReplacePictureCorrection_GetOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOffset(int offset) {
    ModulePINVOKE.CReplacePictureCorrection_SetOffset(swigCPtr, offset);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetReplacement() {
    uint ret = ModulePINVOKE.CReplacePictureCorrection_GetReplacement(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetReplacement(uint replacement) {
    ModulePINVOKE.CReplacePictureCorrection_SetReplacement(swigCPtr, replacement);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These overrides call this type's own native entry points, so an instance held as a
  /// CPictureCorrection still uses the replace-specific length, read and write.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CReplacePictureCorrection_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CReplacePictureCorrection_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CReplacePictureCorrection_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CReplacePictureCorrection_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static uint Type = ModulePINVOKE.CReplacePictureCorrection_Type_get();
  /// <summary>
  /// These int fields hide the uint fields of the same names inherited from CPictureCorrection.
  /// CReplacePictureCorrection.Frame and CPictureCorrection.Frame are separate values with
  /// different types.
  /// </summary>
  public readonly static int Frame = ModulePINVOKE.CReplacePictureCorrection_Frame_get();
  public readonly static int UpperField = ModulePINVOKE.CReplacePictureCorrection_UpperField_get();
  public readonly static int LowerField = ModulePINVOKE.CReplacePictureCorrection_LowerField_get();
}
}
