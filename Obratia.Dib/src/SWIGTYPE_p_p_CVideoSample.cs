/*
 * Wraps a CVideoSample pointer as an opaque handle; no ownership is taken, so nothing is freed
 * here.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_CVideoSample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_CVideoSample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_CVideoSample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null maps to a zero handle, so native calls receive a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_p_CVideoSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
