/*
 * Stores a native pointer in a HandleRef and returns it through getCPtr; the class neither reads
 * nor releases the memory behind it.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p__aafMobID_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p__aafMobID_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p__aafMobID_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p__aafMobID_t obj) {
    // Null maps to zero.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p__aafMobID_t dibObject) {
  }
}

}
