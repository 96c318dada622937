/*
 * Wraps a native MPEG-2 PCM elementary stream on top of the CMpeg2ElementaryStream wrapper. It
 * adds only type constants, upcasting and a constructor that takes a container type. Disposal
 * deletes the derived native object once and then lets the base zero its own handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2VelaPcmStream : CMpeg2ElementaryStream {
  private HandleRef swigCPtr;

  public CMpeg2VelaPcmStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2VelaPcmStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2VelaPcmStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the shared ownership flag before base.Dispose runs, so the base does not delete the
  /// object a second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2VelaPcmStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static readonly uint Type = ModulePINVOKE.CMpeg2VelaPcmStream_Type_get();
  /// <summary>
  /// A stream type byte read from the native side at type initialization.
  /// </summary>
  public static readonly byte StreamType = ModulePINVOKE.CMpeg2VelaPcmStream_StreamType_get();
  /* DebugProperties property */
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public static void AutoUpcast(ref CMpeg2VelaPcmStream dibObject) {
}

/* Upcast a CObject to its proper type. Ownership is passed to the caller so we need to acquire the base interface: */
  public static CMpeg2VelaPcmStream Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2VelaPcmStream ret = new CMpeg2VelaPcmStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// container_type is passed unchanged to the native constructor. A native error is thrown after
  /// the owning wrapper exists.
  /// </summary>
  public CMpeg2VelaPcmStream(uint container_type) : this(ModulePINVOKE.new_CMpeg2VelaPcmStream(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
