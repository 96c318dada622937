/*
 * Wraps a native PCM elementary-stream object for managed callers. It keeps its own pointer
 * alongside the base-typed pointer that CMpeg2ElementaryStream holds. Disposal deletes the native
 * object at most once, and Upcast rewraps any CObject as this type.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2AvidPcmStream : CMpeg2ElementaryStream {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to the base type, while swigCPtr keeps the pointer
  /// exactly as given; the two may differ, so each class passes its own to its own native calls.
  /// </summary>
  public CMpeg2AvidPcmStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AvidPcmStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CMpeg2AvidPcmStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited flag is cleared before the delete, so a repeated Dispose, or the
          // base.Dispose call below that reads the same flag, never frees the object a second
          // time.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AvidPcmStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AvidPcmStream dibObject) {
  }

  public static CMpeg2AvidPcmStream Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

		// Acquire runs first because the wrapper built next is created as owner and deletes its
		// native object when disposed.
		dibObject.Acquire();
    CMpeg2AvidPcmStream tmp = new CMpeg2AvidPcmStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref tmp);
    return tmp;
  }

  public new object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public static readonly uint Type = (uint)ModulePINVOKE.CMpeg2AvidPcmStream_Type_get();
}

}
