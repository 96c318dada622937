/*
 * Wraps a native elementary stream built from a container type code. It also exposes several
 * static codes read once from native code when the class initialises, with ownership and disposal
 * chained to CMpeg2ElementaryStream in the same way as the sample wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CMpeg2Aes3Stream : CMpeg2ElementaryStream {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps the original.
  /// </summary>
  public CMpeg2Aes3Stream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Aes3Stream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Aes3Stream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through its own pointer only when owned, then always chains to the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Aes3Stream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CMpeg2Aes3Stream dibObject) {
  }

  public static new CMpeg2Aes3Stream Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2Aes3Stream ret = new CMpeg2Aes3Stream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public new object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// The native constructor receives container_type unchanged, and the new wrapper owns the result.
  /// </summary>
  public CMpeg2Aes3Stream(uint container_type) : this(ModulePINVOKE.new_CMpeg2Aes3Stream(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new static readonly uint Type = ModulePINVOKE.CMpeg2Aes3Stream_Type_get();
  /// <summary>
  /// These codes are fixed after type initialisation; they are read from native getters rather than
  /// written as literals here.
  /// </summary>
  public static readonly byte StreamType = ModulePINVOKE.CMpeg2Aes3Stream_StreamType_get();
  public static readonly byte AtscStreamType = ModulePINVOKE.CMpeg2Aes3Stream_AtscStreamType_get();
  public static readonly byte ProgramStreamType = ModulePINVOKE.CMpeg2Aes3Stream_ProgramStreamType_get();
  public static readonly uint FormatType = ModulePINVOKE.CMpeg2Aes3Stream_FormatType_get();
}

}
