/*
 * Wraps a native DVD substream that is built from a type code and a substream identifier byte, and
 * exposes its identifier, length, and binary read and write to .NET. Calls go through
 * ModulePINVOKE with this wrapper's pointer, and each one then checks for an exception the native
 * side left pending and throws it. CMpeg2DvdSubpictureSubstream derives from this class and passes
 * in a pointer already converted to this type, so one native object is seen through both wrappers.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2DvdSubstream : CMpeg2Substream {
  private HandleRef swigCPtr;

  /// <summary>
  /// CMpeg2Substream gets the pointer converted to its type, while swigCPtr keeps this level's view
  /// of the same object.
  /// </summary>
  public CMpeg2DvdSubstream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvdSubstream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvdSubstream obj) {
    // A null wrapper yields a zero handle, so native calls receive a null pointer instead of a
    // .NET exception being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // The ownership flag is inherited, so clearing it before the delete stops a repeat Dispose,
      // or a base that checks the same flag, from deleting the object again.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvdSubstream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CMpeg2DvdSubstream dibObject) {
  }

  public static new CMpeg2DvdSubstream Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Acquire runs before an owning wrapper is made, because that wrapper deletes its native
    // pointer on dispose.
    dibObject.Acquire();

    CMpeg2DvdSubstream ret = new CMpeg2DvdSubstream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);

    return ret;
  }

  public object DebugProperties
  {
    get { return Obratia.Dib.Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// The new native object is owned by this wrapper, so disposing the wrapper deletes it.
  /// </summary>
  public CMpeg2DvdSubstream(uint type, byte substream_id) : this(ModulePINVOKE.new_CMpeg2DvdSubstream(type, substream_id), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetSubstreamIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2DvdSubstream_GetSubstreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2DvdSubstream_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdSubstream_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdSubstream_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
