/*
 * Wraps one raw native pointer with no ownership: the class only stores it and returns it, never
 * reading, copying or deleting the native data.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_40_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_40_t(IntPtr cPtr, bool futureUse) {
    // HandleRef keeps this wrapper reachable until a native call using the handle returns.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_40_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_40_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CTeletextPacket__DataT_40_t dibObject) {
  }
}

}
