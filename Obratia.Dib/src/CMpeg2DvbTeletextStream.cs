/*
 * Wraps a native DVB teletext elementary stream that is built from a container type code. Static
 * Type and StreamType codes are read from the native side when the class is initialized. Like the
 * other wrappers, it keeps the derived pointer, passes the upcast pointer to its base class, and
 * clears its own handle before running the base class's Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2DvbTeletextStream : CMpeg2ElementaryStream {
  private HandleRef swigCPtr;

  public CMpeg2DvbTeletextStream(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvbTeletextStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbTeletextStream obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Clears the inherited ownership flag before the native delete, so the base class's
        // cleanup sees it already false.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbTeletextStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref CMpeg2DvbTeletextStream dibObject) {
  }

  public new static CMpeg2DvbTeletextStream Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2DvbTeletextStream ret = new CMpeg2DvbTeletextStream(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg2DvbTeletextStream.AutoUpcast(ref ret);
    return ret;
  }


  public new object DebugProperties {
    get { return global::Obratia.Dib.Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// container_type is passed unchanged to the native constructor; the new wrapper owns the result.
  /// </summary>
  public CMpeg2DvbTeletextStream(uint container_type) : this(ModulePINVOKE.new_CMpeg2DvbTeletextStream(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static uint Type = ModulePINVOKE.CMpeg2DvbTeletextStream_Type_get();
  public readonly static byte StreamType = ModulePINVOKE.CMpeg2DvbTeletextStream_StreamType_get();
}

}
