/*
 * Holds an opaque native address, typed as a pointer to a pointer to a list of CMpegHevcNalUnit,
 * so it can be passed between native calls. It owns nothing and frees nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcNalUnit_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// futureUse is ignored; the address is stored as given.
  /// </summary>
  internal SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcNalUnit_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcNalUnit_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcNalUnit_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
