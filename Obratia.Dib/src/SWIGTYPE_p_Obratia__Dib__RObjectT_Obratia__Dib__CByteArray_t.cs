/*
 * Holds a native pointer as an opaque handle and offers only construction and getCPtr; it frees
 * nothing when collected.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CByteArray_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CByteArray_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CByteArray_t() {
    // The protected constructor for subclasses leaves a zero pointer.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CByteArray_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
