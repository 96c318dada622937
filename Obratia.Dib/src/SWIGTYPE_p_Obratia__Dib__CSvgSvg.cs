/*
 * Passes a native pointer around as an opaque value: the internal constructor stores it, and
 * getCPtr returns it, or a zero handle for null.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CSvgSvg {
  private HandleRef swigCPtr;

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
  internal SWIGTYPE_p_Obratia__Dib__CSvgSvg(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CSvgSvg() {
    // Derived classes start here with no pointer and no wrapper object.
    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CSvgSvg obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CSvgSvg dibObject) {
  }
}

}
