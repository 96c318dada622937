/*
 * Keeps a native pointer as an opaque handle with no Dispose, finalizer or accessors, so the
 * wrapper never touches or frees the native data.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CXpvcProperties {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CXpvcProperties(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CXpvcProperties() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CXpvcProperties obj) {
    // Null maps to IntPtr.Zero.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CXpvcProperties dibObject) {
  }
}

}
