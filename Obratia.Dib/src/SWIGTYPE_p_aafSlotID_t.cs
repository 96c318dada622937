/*
 * Keeps a native pointer as an opaque HandleRef that interop code retrieves through getCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_aafSlotID_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_aafSlotID_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_aafSlotID_t() {
    // Subclasses built this way start with a zero pointer and no owning wrapper.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_aafSlotID_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_aafSlotID_t dibObject) {
  }
}

}
