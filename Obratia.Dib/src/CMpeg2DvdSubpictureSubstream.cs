/*
 * Wraps a native DVD subpicture substream so .NET code can ask for its length and read or write it
 * through binary reader and writer handles. Each member forwards to a ModulePINVOKE entry point
 * with this wrapper's pointer, then throws any exception the native side left pending. The base
 * class CMpeg2DvdSubstream holds the same native object, converted to its own type, and both
 * wrappers share one ownership flag, which Dispose clears before the base runs.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2DvdSubpictureSubstream : CMpeg2DvdSubstream {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type, while this class keeps the original
  /// pointer for its own native calls.
  /// </summary>
  public CMpeg2DvdSubpictureSubstream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvdSubpictureSubstream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvdSubpictureSubstream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before base.Dispose means CMpeg2DvdSubstream.Dispose finds the object not
  /// owned and only zeroes its handle, so the native delete happens once. A second Dispose skips
  /// straight to the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvdSubpictureSubstream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CMpeg2DvdSubpictureSubstream dibObject) {
  }

  public static new CMpeg2DvdSubpictureSubstream Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Acquire is called on the source first because the wrapper built next is marked as owning and
    // will delete its native pointer when disposed.
    dibObject.Acquire();

    CMpeg2DvdSubpictureSubstream ret = new CMpeg2DvdSubpictureSubstream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);

    return ret;
  }

  public object DebugProperties
  {
    get { return Obratia.Dib.Module.DebugProperties.Create(this); }
  }

  public CMpeg2DvdSubpictureSubstream(IntPtr extension) : this(ModulePINVOKE.new_CMpeg2DvdSubpictureSubstream(extension), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2DvdSubpictureSubstream_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdSubpictureSubstream_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdSubpictureSubstream_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both values are read from the native library once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2DvdSubpictureSubstream_Type_get();
  public static readonly byte Identifier = ModulePINVOKE.CMpeg2DvdSubpictureSubstream_Identifier_get();
}
}
