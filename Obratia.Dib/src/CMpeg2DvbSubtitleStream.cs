/*
 * Wraps a native elementary stream that carries subtitles and is created for a given container
 * type, keeping its own pointer beside the converted one held by the base stream.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2DvbSubtitleStream : CMpeg2ElementaryStream {
  /// <summary>
  /// Hides the base pointer; the base class receives the pointer converted by
  /// CMpeg2DvbSubtitleStream_SWIGUpcast.
  /// </summary>
  private new HandleRef swigCPtr;

  public CMpeg2DvbSubtitleStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvbSubtitleStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbSubtitleStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbSubtitleStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called inside the lock after the derived delete, so the base sees the ownership flag
      // already cleared.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2DvbSubtitleStream dibObject) {
  }

  public static CMpeg2DvbSubtitleStream Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();
    CMpeg2DvbSubtitleStream derived = new CMpeg2DvbSubtitleStream(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg2DvbSubtitleStream.AutoUpcast(ref derived);
    return derived;
  }


public object DebugProperties {
	get {
		return Module.DebugProperties.Create(this);
	}
}
  /// <summary>
  /// The container type goes straight to the native constructor; a native failure surfaces as the
  /// pending exception thrown here.
  /// </summary>
  public CMpeg2DvbSubtitleStream(uint container_type) : this(ModulePINVOKE.new_CMpeg2DvbSubtitleStream(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both values are read from the native library when the type is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2DvbSubtitleStream_Type_get();
  public readonly static byte StreamType = ModulePINVOKE.CMpeg2DvbSubtitleStream_StreamType_get();
}

}
