/*
 * Wraps a native CMpeg2AacLoasSample, a CMpeg2MediaSample subtype that carries a
 * CMpeg2AacLoasFrame. The base wrapper holds the pointer converted by
 * CMpeg2AacLoasSample_SWIGUpcast, while this class keeps the original pointer for its own calls,
 * and Dispose drops both together. Constructors build the native sample from a frame, an
 * elementary packet, both, another sample, or nothing. GetFrame, SetFrame and the overridden
 * length, read and write members forward to the native sample.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CMpeg2AacLoasSample : CMpeg2MediaSample {
  /// <summary>
  /// Pointer of the derived type. The base wrapper holds its own converted pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor runs first, with the converted pointer and the ownership flag. This class
  /// then shares that flag through the base's protected swigCMemOwn.
  /// </summary>
  public CMpeg2AacLoasSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AacLoasSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2AacLoasSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// When owning, this deletes through the derived delete and clears swigCMemOwn before
  /// base.Dispose runs. The base then finds the flag false and only zeros its handle, so the native
  /// object is deleted exactly once. For example, an owning sample disposed twice deletes on the
  /// first call and finds zero handles on the second.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AacLoasSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AacLoasSample dibObject) { }    
  /// <summary>
  /// Same pattern as the frame wrapper: Acquire the source, then wrap its interface pointer in an
  /// owning sample.
  /// </summary>
  public static CMpeg2AacLoasSample Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    } else {
      dibObject.Acquire();
      CMpeg2AacLoasSample ret = new CMpeg2AacLoasSample(dibObject.GetInterfaceCPtr().Handle, true);
      CMpeg2AacLoasSample.AutoUpcast(ref ret);
      return ret;
    }
  }
  
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Type code read once from the native library at type initialization.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2AacLoasSample_Type_get();
  /// <summary>
  /// The frame is passed by handle, so a null frame reaches the native constructor as a null
  /// pointer.
  /// </summary>
  public CMpeg2AacLoasSample(CMpeg2AacLoasFrame frame) : this(ModulePINVOKE.new_CMpeg2AacLoasSample__SWIG_0(CMpeg2AacLoasFrame.getCPtr(frame)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2AacLoasSample() : this(ModulePINVOKE.new_CMpeg2AacLoasSample__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2AacLoasSample(CMpeg2ElementaryPacket packet, CMpeg2AacLoasFrame frame) : this(ModulePINVOKE.new_CMpeg2AacLoasSample__SWIG_2(CMpeg2ElementaryPacket.getCPtr(packet), CMpeg2AacLoasFrame.getCPtr(frame)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2AacLoasSample(CMpeg2ElementaryPacket packet) : this(ModulePINVOKE.new_CMpeg2AacLoasSample__SWIG_3(CMpeg2ElementaryPacket.getCPtr(packet)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: the native side builds a new sample from sample, and this wrapper owns the
  /// result.
  /// </summary>
  public CMpeg2AacLoasSample(CMpeg2AacLoasSample sample) : this(ModulePINVOKE.new_CMpeg2AacLoasSample__SWIG_4(CMpeg2AacLoasSample.getCPtr(sample)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2AacLoasFrame GetFrame() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2AacLoasSample_GetFrame(swigCPtr);
    // Each call wraps the native frame pointer in a new owning wrapper, so dispose each returned
    // frame separately.
    CMpeg2AacLoasFrame ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2AacLoasFrame(cPtr, true);
    CMpeg2AacLoasFrame.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFrame(CMpeg2AacLoasFrame frame) {
    // A null frame is sent as a null pointer, and the native code's answer comes back as an owned
    // Result.
    Result ret = new Result(ModulePINVOKE.CMpeg2AacLoasSample_SetFrame(swigCPtr, CMpeg2AacLoasFrame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These overrides make calls through a CMpeg2MediaSample reference reach the CMpeg2AacLoasSample
  /// native functions.
  /// </summary>
  public override bool IsReference() {
    bool ret = ModulePINVOKE.CMpeg2AacLoasSample_IsReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2AacLoasSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacLoasSample_Read(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacLoasSample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
