/*
 * Opaque wrapper around a native pointer: it stores the address, hands it back through getCPtr and
 * never frees the memory it refers to.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CId3Frame_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CId3Frame_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CId3Frame_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CId3Frame_t obj) {
    // Null yields a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
