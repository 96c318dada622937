/*
 * Carries a native pointer that getCPtr returns for native calls, or zero for a null wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_aafMobID_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_aafMobID_t(IntPtr cPtr, bool futureUse) {
      
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_aafMobID_t() {
    // Builds a wrapper with a zero pointer and no owner.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_aafMobID_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
