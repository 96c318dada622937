/*
 * Wraps an opaque native pointer in a HandleRef so that interop calls can pass it along unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_DXGI_FORMAT {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_DXGI_FORMAT(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_DXGI_FORMAT() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_DXGI_FORMAT obj) {
    // A null wrapper yields a zero pointer, so callers may pass null instead of a wrapper.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_DXGI_FORMAT dibObject) {
  }
}

}
