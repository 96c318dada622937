/*
 * Non-owning wrapper that carries a native pointer through managed code; it has no Dispose or
 * finalizer, so collecting it leaves the native object untouched.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__VideoConfiguration {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__VideoConfiguration(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__VideoConfiguration() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__VideoConfiguration obj) {
    // A null argument gives a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__VideoConfiguration dibObject) {
  }
}

}
