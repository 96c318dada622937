/*
 * Keeps a native pointer opaque; internal code builds it from an IntPtr and reads it back via
 * getCPtr.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_Obratia__Dib__CValueT_long_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CValueT_long_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CValueT_long_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CValueT_long_t obj) {
    // A null argument yields a zero HandleRef with no wrapper attached.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
