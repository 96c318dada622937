/*
 * Carries a native pointer as an opaque handle, so managed code can pass it between native calls
 * without reading what it points to.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_ColorMatrix {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_ColorMatrix(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ColorMatrix() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_ColorMatrix obj) {
    // Null input yields a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_ColorMatrix dibObject)
  {
}}

}
