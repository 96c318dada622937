/*
 * Wraps a native audio elementary stream and adds packet duration and packet length accessors plus
 * a type test on top of CMpeg2ElementaryStream. Each method forwards the stored pointer to
 * ModulePINVOKE, then rethrows any pending native exception. The static Type value is read once
 * from native code, and IsType asks the native object whether it matches a given type value.
 */
namespace Obratia.Dib {
public class CMpeg2AudioElementaryStream : CMpeg2ElementaryStream {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CMpeg2AudioElementaryStream(nint cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AudioElementaryStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2AudioElementaryStream obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // Only an owning wrapper deletes the native stream; a non-owning one just forgets its
        // pointer.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AudioElementaryStream(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AudioElementaryStream dibObject)
  {
  }

  public static CMpeg2AudioElementaryStream Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;

    // Acquire precedes the creation of an owning wrapper over the source's interface pointer.
    dibObject.Acquire();
    CMpeg2AudioElementaryStream result = new CMpeg2AudioElementaryStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public readonly static uint Type = ModulePINVOKE.CMpeg2AudioElementaryStream_Type_get();

  /// <summary>
  /// Overrides the base test; the decision is made entirely by the native call.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2AudioElementaryStream_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetPacketDuration() {
    byte ret = ModulePINVOKE.CMpeg2AudioElementaryStream_GetPacketDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setter takes an int while the getter returns a byte. The int goes to native code
  /// unchanged, with no range check on the managed side.
  /// </summary>
  public Result SetPacketDuration(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AudioElementaryStream_SetPacketDuration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetPacketLength() {
    byte ret = ModulePINVOKE.CMpeg2AudioElementaryStream_GetPacketLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same int-in, byte-out shape as the packet duration pair.
  /// </summary>
  public Result SetPacketLength(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AudioElementaryStream_SetPacketLength(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
