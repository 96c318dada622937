/*
 * Opaque holder for a native pointer: construction records it, getCPtr returns it, and no member
 * frees or inspects what it points at.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CValueT_float_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CValueT_float_t(IntPtr cPtr, bool futureUse) {
    // The pointer is stored as given; zero is not rejected.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CValueT_float_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CValueT_float_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CValueT_float_t dibObject) {
  }
}

}
