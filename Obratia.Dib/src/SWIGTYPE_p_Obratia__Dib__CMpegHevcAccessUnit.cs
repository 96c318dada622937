/*
 * Holds a native pointer in a HandleRef for passing back to native calls; it exposes no behaviour
 * and never releases the pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__CMpegHevcAccessUnit {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpegHevcAccessUnit(IntPtr cPtr, bool futureUse) {
    // Pairing the pointer with this keeps the wrapper from being garbage-collected while a native
    // call is still using the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpegHevcAccessUnit() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpegHevcAccessUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpegHevcAccessUnit dibObject) {
  }
}

}
