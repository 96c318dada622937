/*
 * Wraps one native HEVC elementary stream object, following the same handle, ownership, disposal
 * and pending-exception pattern as the sample wrapper. A new stream is built from a container
 * type, and ClearPayload is forwarded to native code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2HevcStream : CMpeg2ElementaryStream {
  private HandleRef swigCPtr;

  public CMpeg2HevcStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2HevcStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2HevcStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Ownership is dropped before the native delete, so repeated Dispose calls free the object
      // at most once.
      if(swigCPtr.Handle != IntPtr.Zero ) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2HevcStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2HevcStream dibObject) {
  }

  new public static CMpeg2HevcStream Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CMpeg2HevcStream retObject = new CMpeg2HevcStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retObject);
    return retObject;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// container_type is passed through unchanged, and the new wrapper owns the native object it
  /// receives.
  /// </summary>
  public CMpeg2HevcStream(uint container_type) : this(ModulePINVOKE.new_CMpeg2HevcStream(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void ClearPayload() {
    ModulePINVOKE.CMpeg2HevcStream_ClearPayload(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both values are read from native code once, when the class is initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2HevcStream_Type_get();
  public static readonly byte StreamType = ModulePINVOKE.CMpeg2HevcStream_StreamType_get();
}

}
