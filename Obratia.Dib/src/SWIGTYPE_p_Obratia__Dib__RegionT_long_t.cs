/*
 * Wraps an opaque native pointer to a long-typed region and passes it through to native calls
 * unchanged.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__RegionT_long_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__RegionT_long_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__RegionT_long_t() {
    // The protected constructor leaves a zero pointer with no owning wrapper.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__RegionT_long_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
