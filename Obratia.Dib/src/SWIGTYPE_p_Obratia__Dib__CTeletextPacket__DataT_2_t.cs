/*
 * Keeps an opaque native pointer in a HandleRef and hands it out for native calls; nothing here
 * frees the memory behind it, as there is no Dispose or finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_2_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_2_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_2_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_2_t obj) {
    // A null wrapper yields a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_2_t dibObject) {
  }
}

}
