/*
 * Wraps a native audio stream built for a given container type, extending
 * CMpeg2AudioElementaryStream. Its own additions are three type constants, each read once from
 * native code, and an override of ClearPayload. Every other member is inherited.
 */
namespace Obratia.Dib {
public class CMpeg2AudioStream : CMpeg2AudioElementaryStream {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, while this class keeps the raw one for its own native calls.
  /// </summary>
  public CMpeg2AudioStream(nint cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AudioStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2AudioStream obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before deletion, so a second Dispose cannot delete the same
          // native stream.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AudioStream(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AudioStream dibObject)
  {
  }

  public static CMpeg2AudioStream Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;

    // Acquire runs on the source before the owning wrapper is built.
    dibObject.Acquire();
    CMpeg2AudioStream result = new CMpeg2AudioStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public readonly static uint Type = ModulePINVOKE.CMpeg2AudioStream_Type_get();
  /// <summary>
  /// The two stream-type bytes are separate native constants, each fetched once during type
  /// initialization.
  /// </summary>
  public readonly static byte Mpeg1StreamType = ModulePINVOKE.CMpeg2AudioStream_Mpeg1StreamType_get();
  public readonly static byte Mpeg2StreamType = ModulePINVOKE.CMpeg2AudioStream_Mpeg2StreamType_get();

  /// <summary>
  /// container_type goes to the native constructor unchanged; the pending check runs after the
  /// native object exists.
  /// </summary>
  public CMpeg2AudioStream(uint container_type) : this(ModulePINVOKE.new_CMpeg2AudioStream(container_type), true) {
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing, so a native failure can only surface as the pending exception thrown after
  /// the call.
  /// </summary>
  public override void ClearPayload() {
    ModulePINVOKE.CMpeg2AudioStream_ClearPayload(swigCPtr);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}
}
