/*
 * Stores a native pointer in a HandleRef, giving interop code a typed but opaque reference that it
 * unwraps through getCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_aafTimeStamp_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_aafTimeStamp_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_aafTimeStamp_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_aafTimeStamp_t obj) {
    // A null wrapper maps to a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_aafTimeStamp_t dibObject) {
  }
}

}
