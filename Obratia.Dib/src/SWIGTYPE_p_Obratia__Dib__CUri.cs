/*
 * Typed wrapper around a native pointer that it neither dereferences nor releases; code in this
 * assembly reads it back through getCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CUri {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CUri(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CUri() {
    // Zero pointer, with no wrapper object attached to the handle.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CUri obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CUri dibObject) {
  }
}

}
