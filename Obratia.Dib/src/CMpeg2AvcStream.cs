/*
 * Wraps a native AVC elementary stream that is built from a container type and optionally a
 * decoder configuration. Clearing the payload is forwarded to native code, and Dispose releases
 * this level's handle before the base class's.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2AvcStream : CMpeg2ElementaryStream {
  private HandleRef swigCPtr;

  public CMpeg2AvcStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AvcStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);

  }

  public static HandleRef getCPtr(CMpeg2AvcStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The ownership flag is cleared before the delete and the handle is zeroed afterwards, so a
    // second call deletes nothing, and base.Dispose always runs.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AvcStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AvcStream dibObject) {
  }

	public static CMpeg2AvcStream Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2AvcStream theResult = new Obratia.Dib.CMpeg2AvcStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref theResult);
    return theResult;
  }

	public object DebugProperties {
		get { return Module.DebugProperties.Create(this) ; }
	}

  /// <summary>
  /// A null config is passed as a zero pointer, and container_type goes through unchanged.
  /// </summary>
  public CMpeg2AvcStream(uint container_type, CMpeg4AvcDecoderConfiguration config) : this(ModulePINVOKE.new_CMpeg2AvcStream__SWIG_0(container_type, Obratia.Dib.CMpeg4AvcDecoderConfiguration.getCPtr(config)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2AvcStream(uint container_type) : this(ModulePINVOKE.new_CMpeg2AvcStream__SWIG_1(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing, so failure reaches the caller only as an exception rethrown after the call.
  /// </summary>
  public override void ClearPayload() {
    ModulePINVOKE.CMpeg2AvcStream_ClearPayload(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both values are read from the native library once, at class initialization.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2AvcStream_Type_get();
  public static readonly byte StreamType = ModulePINVOKE.CMpeg2AvcStream_StreamType_get();

}

}
