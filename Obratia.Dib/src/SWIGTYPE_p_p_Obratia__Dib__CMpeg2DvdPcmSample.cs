/*
 * Keeps a CMpeg2DvdPcmSample pointer as an opaque, non-owning handle with no cleanup of the native
 * object.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_Obratia__Dib__CMpeg2DvdPcmSample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg2DvdPcmSample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Derived classes get a zero handle, treated by getCPtr the same as null.
  /// </summary>
  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg2DvdPcmSample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg2DvdPcmSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
