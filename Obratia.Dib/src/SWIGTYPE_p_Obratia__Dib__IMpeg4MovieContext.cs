/*
 * Typed, non-owning holder for a native pointer: it records the address at construction and gives
 * it back for native calls, releasing nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__IMpeg4MovieContext {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__IMpeg4MovieContext(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__IMpeg4MovieContext() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__IMpeg4MovieContext obj) {
    // Null is accepted and yields a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__IMpeg4MovieContext dibObject) {
  }
}

}
