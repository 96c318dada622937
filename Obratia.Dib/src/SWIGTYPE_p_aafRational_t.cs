/*
 * Carries a native pointer as an opaque handle, and only getCPtr reads it back for passing to
 * native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_aafRational_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_aafRational_t(IntPtr cPtr, bool futureUse) {
    // Pairing the pointer with this wrapper in the HandleRef keeps the wrapper reachable during
    // interop calls.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_aafRational_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_aafRational_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_aafRational_t dibObject) {
  }
}

}
