using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public
class CMpeg2DvdAudioSubstream : CMpeg2DvdSubstream {
  /// <summary>
  /// Pointer at this level of the native object; CMpeg2DvdSubstream keeps its own converted
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg2DvdAudioSubstream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvdAudioSubstream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvdAudioSubstream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears swigCMemOwn before base.Dispose so the base does not delete again. When a derived
  /// wrapper has already deleted, the flag is false on arrival, and this step only zeroes the
  /// pointer before handing on to the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvdAudioSubstream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast( ref CMpeg2DvdAudioSubstream dibObject ) {
  }

  /// <summary>
  /// Acquires the source first because the new wrapper is created as owner; a null source gives
  /// null.
  /// </summary>
  public static CMpeg2DvdAudioSubstream Upcast( CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2DvdAudioSubstream upcastObject = new CMpeg2DvdAudioSubstream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates and owns a native substream from a type code and a substream id.
  /// </summary>
  public CMpeg2DvdAudioSubstream(uint type, byte substream_id) : this(ModulePINVOKE.new_CMpeg2DvdAudioSubstream__SWIG_0(type, substream_id), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as above, but built from a type code and a native pointer passed as extension.
  /// </summary>
  public CMpeg2DvdAudioSubstream(uint type, IntPtr extension) : this(ModulePINVOKE.new_CMpeg2DvdAudioSubstream__SWIG_1(type, extension), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetFrameCount() {
    byte ret = ModulePINVOKE.CMpeg2DvdAudioSubstream_GetFrameCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new count goes to native code, and the returned Result carries the native outcome; a
  /// pending native exception is thrown instead.
  /// </summary>
  public Result SetFrameCount(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdAudioSubstream_SetFrameCount(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, so a managed subclass can replace the offset accessors; here both go straight to
  /// native code.
  /// </summary>
  public virtual ushort GetFrameOffset() {
    ushort ret = ModulePINVOKE.CMpeg2DvdAudioSubstream_GetFrameOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetFrameOffset(ushort value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdAudioSubstream_SetFrameOffset(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Replaces the base length with this type's native calculation.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2DvdAudioSubstream_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read and Write override the base so that calls through a base reference still reach the native
  /// audio substream versions.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdAudioSubstream_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdAudioSubstream_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
