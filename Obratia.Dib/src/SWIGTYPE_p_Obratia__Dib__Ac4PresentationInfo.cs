/*
 * Holds a native pointer as an opaque handle that managed code passes back to native calls but
 * never reads or frees.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfo {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfo(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfo() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfo obj) {
    // Null maps to a zero pointer rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
