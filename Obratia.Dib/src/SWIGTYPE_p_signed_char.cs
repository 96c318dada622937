/*
 * Wraps a native pointer as an opaque value that internal code passes back through getCPtr.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_signed_char {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_signed_char(IntPtr cPtr, bool futureUse) {
    // Using this as the wrapper keeps the object alive while a native call uses the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_signed_char() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_signed_char obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
