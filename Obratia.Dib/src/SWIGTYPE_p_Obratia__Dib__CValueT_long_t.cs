/*
 * Gives a native pointer its own managed type without exposing its contents; the HandleRef is set
 * once by a constructor and only read afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CValueT_long_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CValueT_long_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CValueT_long_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CValueT_long_t obj) {
    // Null becomes a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CValueT_long_t dibObject) {
  }
}

}
