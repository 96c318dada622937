/*
 * Holds an opaque native pointer to a value array of transport packets; instances are built
 * internally from a pointer and handed back to native calls through getCPtr.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__Mpeg2TransportPacket_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__Mpeg2TransportPacket_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__Mpeg2TransportPacket_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__Mpeg2TransportPacket_t obj) {
    // A null wrapper becomes a zero pointer rather than causing a null reference exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__Mpeg2TransportPacket_t dibObject) {
  }

}

}
