/*
 * Wraps a native subtitle fan-in converter behind SWIG-style P/Invoke calls. Each managed method
 * passes the stored native pointer to ModulePINVOKE, then rethrows any exception the native side
 * left pending. The constructor gives the base class an upcast pointer and keeps the original
 * pointer for its own calls. Dispose deletes the native object only while this wrapper owns it,
 * then hands over to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleFanInConverter : CSubtitleFanInFilter {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer returned by the upcast call, while swigCPtr keeps the pointer
  /// exactly as passed in.
  /// </summary>
  public CSubtitleFanInConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleFanInConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleFanInConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before deleting because base.Dispose runs next and
          // checks the same flag, so the native object is not deleted a second time.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleFanInConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleFanInConverter_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void ProcessSample(int index, CSubtitleSample inputSample) {
    ModulePINVOKE.CSubtitleFanInConverter_ProcessSample(swigCPtr, index, CSubtitleSample.getCPtr(inputSample));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Convert(int index, CSubtitleSample inputSample) {
    ModulePINVOKE.CSubtitleFanInConverter_Convert(swigCPtr, index, CSubtitleSample.getCPtr(inputSample));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly uint Type = ModulePINVOKE.CSubtitleFanInConverter_Type_get();
}

}
