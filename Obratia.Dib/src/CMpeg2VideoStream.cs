/*
 * Wraps a native MPEG-2 video elementary stream as a subclass of CMpeg2ElementaryStream. It keeps
 * its own native pointer next to the base-class pointer that it hands to the base constructor.
 * Disposal first deletes through this class's native delete, and then lets the base clear its
 * handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg2VideoStream : CMpeg2ElementaryStream {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CMpeg2VideoStream_SWIGUpcast, while this class
  /// keeps the original pointer for its own calls.
  /// </summary>
  public CMpeg2VideoStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2VideoStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2VideoStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The inherited ownership flag is cleared before deleting, so the base Dispose called
        // below finds it already false.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2VideoStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2VideoStream dibObject) {
  }


  public static CMpeg2VideoStream Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2VideoStream tmp = new CMpeg2VideoStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref tmp);
    return tmp;
  }

  public object DebugProperties {
    get {
      return global::Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public CMpeg2VideoStream(uint container_type) : this(ModulePINVOKE.new_CMpeg2VideoStream(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void ClearPayload() {
    ModulePINVOKE.CMpeg2VideoStream_ClearPayload(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Type and StreamType are read from native code once, when the class is first initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2VideoStream_Type_get();

  public readonly static byte StreamType = ModulePINVOKE.CMpeg2VideoStream_StreamType_get();

}

}
