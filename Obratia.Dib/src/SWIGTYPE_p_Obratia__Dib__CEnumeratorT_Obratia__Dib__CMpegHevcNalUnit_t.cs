/*
 * Carries a native pointer inside a HandleRef so it can be handed back into native calls; it has
 * no operations of its own and nothing here frees the native memory.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpegHevcNalUnit_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpegHevcNalUnit_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpegHevcNalUnit_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpegHevcNalUnit_t obj) {
    // Passing a null wrapper yields a zero pointer, so the native side receives null rather than
    // an exception being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpegHevcNalUnit_t dibObject) {
  }
}

}
