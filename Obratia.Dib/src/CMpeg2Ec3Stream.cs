/*
 * Wraps a native Ec3 elementary stream created for a given container type. Beyond
 * CMpeg2ElementaryStream it adds only a ClearPayload override and three constants, which are read
 * from the native library when the class is first initialized. As in the other wrappers, the base
 * holds the pointer converted to its own type while this class keeps the original, and every call
 * throws any exception the native side left pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2Ec3Stream : CMpeg2ElementaryStream {
  private HandleRef swigCPtr;

  public CMpeg2Ec3Stream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Ec3Stream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Ec3Stream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The shared flag is cleared before the delete, so the base's Dispose, which runs next, does not
  /// delete the same object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Ec3Stream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CMpeg2Ec3Stream dibObject) {
  }

  public static new CMpeg2Ec3Stream Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Acquire comes first because the wrapper made next owns its pointer.
    dibObject.Acquire();

    CMpeg2Ec3Stream ret = new CMpeg2Ec3Stream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);

    return ret;
  }

  public object DebugProperties
  {
    get { return Obratia.Dib.Module.DebugProperties.Create(this); }
  }

  public CMpeg2Ec3Stream(uint container_type) : this(ModulePINVOKE.new_CMpeg2Ec3Stream(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Because this is an override, a caller holding the base type reaches this native clear.
  /// </summary>
  public override void ClearPayload() {
    ModulePINVOKE.CMpeg2Ec3Stream_ClearPayload(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly uint Type = ModulePINVOKE.CMpeg2Ec3Stream_Type_get();
  public static readonly byte StreamType = ModulePINVOKE.CMpeg2Ec3Stream_StreamType_get();
  public static readonly byte DvbStreamType = ModulePINVOKE.CMpeg2Ec3Stream_DvbStreamType_get();
}
}
