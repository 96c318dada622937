/*
 * Wraps a native PCM elementary-stream object that can also be created from managed code with a
 * container type. Disposal deletes the native object at most once through the ownership flag
 * shared with CMpeg2ElementaryStream. Three class-level constants are fetched from native code
 * once at type initialization.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2BluRayPcmStream : CMpeg2ElementaryStream {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the pointer converted to the base type; this class keeps the original for its
  /// own calls.
  /// </summary>
  public CMpeg2BluRayPcmStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2BluRayPcmStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CMpeg2BluRayPcmStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The flag is already false here, so the base.Dispose call below will not delete the
          // object again.
          ModulePINVOKE.delete_CMpeg2BluRayPcmStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2BluRayPcmStream dibObject) {
  }

  public static CMpeg2BluRayPcmStream Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

		// The wrapper built next owns its target, so a reference is taken first to match the later
		// delete.
		dibObject.Acquire();
    CMpeg2BluRayPcmStream tmp = new CMpeg2BluRayPcmStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref tmp);
    return tmp;
  }

  public new object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// container_type is passed straight to the native constructor. The wrapper owns the result, and
  /// any pending native exception is thrown only after the wrapper exists.
  /// </summary>
  public CMpeg2BluRayPcmStream(uint container_type) : this(ModulePINVOKE.new_CMpeg2BluRayPcmStream(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Type, StreamType and FormatType are read from native code once when the class initializes;
  /// their values are whatever native code reports.
  /// </summary>
  public static readonly uint Type = (uint)ModulePINVOKE.CMpeg2BluRayPcmStream_Type_get();
  public static readonly byte StreamType = (byte)ModulePINVOKE.CMpeg2BluRayPcmStream_StreamType_get();
  public static readonly uint FormatType = (uint)ModulePINVOKE.CMpeg2BluRayPcmStream_FormatType_get();
}

}
