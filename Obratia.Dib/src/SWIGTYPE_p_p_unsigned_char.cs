/*
 * Opaque managed handle for a native pointer, readable only by internal code via getCPtr.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_unsigned_char {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_unsigned_char(IntPtr cPtr, bool futureUse) {
    // The pointer is stored as given and never freed here.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_unsigned_char() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_unsigned_char obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
