/*
 * Holds an opaque native pointer to a pointer to a CMpegHevcNalUnit for passing between native
 * calls, with no ownership or disposal.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class SWIGTYPE_p_p_Obratia__Dib__CMpegHevcNalUnit {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpegHevcNalUnit(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Subclasses get a zero handle, which getCPtr returns just as it does for a null argument.
  /// </summary>
  protected SWIGTYPE_p_p_Obratia__Dib__CMpegHevcNalUnit() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpegHevcNalUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
