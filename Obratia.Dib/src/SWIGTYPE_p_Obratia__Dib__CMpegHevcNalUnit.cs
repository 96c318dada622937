/*
 * Wraps a native pointer in a HandleRef so other code can pass it back to native calls; no members
 * here act on it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__CMpegHevcNalUnit {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpegHevcNalUnit(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpegHevcNalUnit() {
    // A subclass built this way starts with a zero pointer and no owner until it sets its own.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpegHevcNalUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpegHevcNalUnit dibObject) {
  }
}

}
