/*
 * Wraps a native CMpeg2AacLoasStream, a CMpeg2ElementaryStream subtype, and keeps its own pointer
 * alongside the converted one held by the base wrapper. It exposes the native Type and StreamType
 * constants, a constructor that takes a container type, and a ClearPayload override.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CMpeg2AacLoasStream : CMpeg2ElementaryStream {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base wrapper receives the pointer converted by CMpeg2AacLoasStream_SWIGUpcast, and this
  /// class keeps the original.
  /// </summary>
  public CMpeg2AacLoasStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AacLoasStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2AacLoasStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Clearing the shared flag before base.Dispose keeps the base from deleting through its
      // converted pointer a second time.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AacLoasStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AacLoasStream dibObject) { }    
  public static CMpeg2AacLoasStream Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    } else {
      dibObject.Acquire();
      CMpeg2AacLoasStream ret = new CMpeg2AacLoasStream(dibObject.GetInterfaceCPtr().Handle, true);
      CMpeg2AacLoasStream.AutoUpcast(ref ret);
      return ret;
    }
  }
  
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  public static readonly uint Type = ModulePINVOKE.CMpeg2AacLoasStream_Type_get();
  /// <summary>
  /// Byte-sized stream type constant, read once from the native library when the type is
  /// initialized.
  /// </summary>
  public static readonly byte StreamType = ModulePINVOKE.CMpeg2AacLoasStream_StreamType_get();
  /// <summary>
  /// container_type goes unchanged to the native constructor, and the wrapper owns the result.
  /// </summary>
  public CMpeg2AacLoasStream(uint container_type) : this(ModulePINVOKE.new_CMpeg2AacLoasStream(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Because this is an override, ClearPayload called through a CMpeg2ElementaryStream reference
  /// runs the CMpeg2AacLoasStream native version.
  /// </summary>
  public override void ClearPayload() {
    ModulePINVOKE.CMpeg2AacLoasStream_ClearPayload(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
