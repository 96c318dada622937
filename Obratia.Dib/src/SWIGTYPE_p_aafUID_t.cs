/*
 * Wraps a native pointer in a HandleRef, and getCPtr hands it back for interop, turning null into
 * a zero handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_aafUID_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_aafUID_t(IntPtr cPtr, bool futureUse) {
    // The wrapper is recorded as the handle's owner alongside the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_aafUID_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_aafUID_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_aafUID_t dibObject) {
  }
}

}
