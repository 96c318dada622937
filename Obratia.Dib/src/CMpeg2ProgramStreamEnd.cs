/*
 * Wraps a native MPEG-2 program stream end coding unit so managed code can query it and read or
 * write it through ModulePINVOKE calls. The wrapper keeps its own handle to the native object, and
 * the base class receives an upcast pointer to the same object. Every accessor forwards to a
 * native function and then rethrows any exception the native side left pending. Dispose deletes
 * the native object only while this wrapper owns it, and Upcast turns a generic CObject into an
 * owning wrapper of this type.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2ProgramStreamEnd : CMpeg2CodingUnit {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted by CMpeg2ProgramStreamEnd_SWIGUpcast, while swigCPtr
  /// keeps the pointer as passed for this class's own native calls; cMemoryOwn decides whether
  /// Dispose deletes the native object.
  /// </summary>
  public CMpeg2ProgramStreamEnd(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2ProgramStreamEnd_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2ProgramStreamEnd obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before the delete and the handle is set to zero, both under the lock,
    // so a second Dispose finds a zero handle and skips the native delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramStreamEnd(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2ProgramStreamEnd dibObject)
  {
  }

  public static CMpeg2ProgramStreamEnd Upcast(CObject dibObject)
  {
      if (dibObject == null)
        return null;

      // Acquire is called on the source before the new wrapper is built as owner, because that
      // wrapper's Dispose later calls delete_CMpeg2ProgramStreamEnd on the same interface pointer.
      dibObject.Acquire();
      CMpeg2ProgramStreamEnd upcast = new CMpeg2ProgramStreamEnd(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref upcast);
      return upcast;
  }

  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }


  public override byte GetUnitType() {
    byte ret = ModulePINVOKE.CMpeg2ProgramStreamEnd_GetUnitType(swigCPtr);
    // A native failure is stored as a pending exception rather than crossing the call boundary, so
    // this check rethrows it in managed code before the result is returned.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2ProgramStreamEnd_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream, uint type) {
    // The native result pointer is wrapped with ownership set to true, so the returned Result is
    // responsible for releasing it.
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamEnd_Read__SWIG_0_0(swigCPtr, CStream.getCPtr(stream), type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, uint type) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamEnd_Read__SWIG_0_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamEnd_Write__SWIG_0_0(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStreamEnd_Write__SWIG_0_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type and Code are fetched from native code once, when the class is first initialized, and
  /// never change afterward.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2ProgramStreamEnd_Type_get();
  public readonly static byte Code = ModulePINVOKE.CMpeg2ProgramStreamEnd_Code_get();
}

}
