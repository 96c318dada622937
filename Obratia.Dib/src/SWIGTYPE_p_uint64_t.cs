/*
 * Wraps a raw native pointer as an opaque handle that is stored once and returned by getCPtr, with
 * nothing freed on collection.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_uint64_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_uint64_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_uint64_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_uint64_t obj) {
    // Null becomes zero.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_uint64_t dibObject) {
  }
}

}
