/*
 * Holds an opaque native pointer to a face-bounds value array so it can travel between managed
 * code and native calls without being read or freed here.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__CFaceDetectionAnalysis__FaceBounds_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__CFaceDetectionAnalysis__FaceBounds_t(IntPtr cPtr, bool futureUse) {
    // Pairing the pointer with this wrapper keeps the wrapper reachable while a native call uses
    // the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__CFaceDetectionAnalysis__FaceBounds_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__CFaceDetectionAnalysis__FaceBounds_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__CFaceDetectionAnalysis__FaceBounds_t dibObject) {
  }

}

}
