/*
 * Stores a native pointer opaquely so it can be handed back to native functions; the wrapper owns
 * nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CStlSubtitle_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CStlSubtitle_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CStlSubtitle_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CStlSubtitle_t obj) {
    // Null input yields a zero handle rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
