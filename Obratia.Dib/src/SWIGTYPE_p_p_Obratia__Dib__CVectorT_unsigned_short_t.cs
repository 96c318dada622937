/*
 * Gives a native pointer its own managed type so calls that take or return it are type-checked,
 * while the pointer itself stays opaque.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_Obratia__Dib__CVectorT_unsigned_short_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CVectorT_unsigned_short_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CVectorT_unsigned_short_t() {
    // Subclasses get a zero handle with no wrapper object.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CVectorT_unsigned_short_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
