/*
 * Wraps a native PCM media sample whose only added operation is reporting its length. Instances
 * come from the pointer constructor or Upcast, since no other constructor is shown, and Dispose
 * frees this level's handle before the base class's.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2AvidPcmSample : CMpeg2MediaSample {
  private HandleRef swigCPtr;

  public CMpeg2AvidPcmSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AvidPcmSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);

  }

  public static HandleRef getCPtr(CMpeg2AvidPcmSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The ownership flag is cleared before the delete and the handle is zeroed afterwards, so
    // repeated calls delete once, and base.Dispose always runs.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AvidPcmSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AvidPcmSample dibObject) {
  }

	public static CMpeg2AvidPcmSample Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // The source is acquired and then wrapped as owning, with no type check.
    dibObject.Acquire();
    CMpeg2AvidPcmSample theResult = new Obratia.Dib.CMpeg2AvidPcmSample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref theResult);
    return theResult;
  }

	public object DebugProperties {
		get { return Module.DebugProperties.Create(this) ; }
	}

  /// <summary>
  /// Overrides the base length with the value the native sample reports.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2AvidPcmSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static readonly uint Type = ModulePINVOKE.CMpeg2AvidPcmSample_Type_get();
}

}
