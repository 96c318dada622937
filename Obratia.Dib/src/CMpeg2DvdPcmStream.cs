/*
 * Wraps a native DVD PCM elementary stream on top of the CMpeg2ElementaryStream wrapper. The
 * constructor hands the base an upcast pointer while keeping the derived pointer for its own
 * calls. Dispose deletes through the derived pointer before letting the base dispose.
 */
namespace Obratia.Dib {

public class CMpeg2DvdPcmStream : CMpeg2ElementaryStream {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives cPtr converted to the base type, which need not be the same address, so this
  /// class keeps the derived pointer separately.
  /// </summary>
  public CMpeg2DvdPcmStream(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvdPcmStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2DvdPcmStream obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // swigCMemOwn is the inherited flag, so clearing it here is seen by base.Dispose, which
        // runs next under the same lock.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvdPcmStream(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
      }
  }

  public static void AutoUpcast(ref CMpeg2DvdPcmStream dibObject) {
  }

  public static CMpeg2DvdPcmStream Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2DvdPcmStream retObject = new CMpeg2DvdPcmStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retObject);
    return retObject;
  }

  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  public CMpeg2DvdPcmStream(uint container_type) : this(ModulePINVOKE.new_CMpeg2DvdPcmStream(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void ClearPayload() {
    ModulePINVOKE.CMpeg2DvdPcmStream_ClearPayload(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from the native side when the class is first initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2DvdPcmStream_Type_get();
  public readonly static byte StreamType = ModulePINVOKE.CMpeg2DvdPcmStream_StreamType_get();
  public readonly static uint FormatType = ModulePINVOKE.CMpeg2DvdPcmStream_FormatType_get();
}

}
