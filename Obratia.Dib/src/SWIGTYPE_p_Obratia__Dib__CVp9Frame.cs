/*
 * Holds one native pointer under a dedicated managed type; it only stores and returns that pointer
 * and releases nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CVp9Frame {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CVp9Frame(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CVp9Frame() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CVp9Frame obj) {
    // For null, a zero pointer is returned instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CVp9Frame dibObject) {
  }
}

}
