/*
 * Holds a native pointer as an opaque handle for interop, with no ownership and no way to read the
 * target.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_p_Obratia__Dib__CGraphicsBuffer {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CGraphicsBuffer(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CGraphicsBuffer() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CGraphicsBuffer obj) {
    // Null yields a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
