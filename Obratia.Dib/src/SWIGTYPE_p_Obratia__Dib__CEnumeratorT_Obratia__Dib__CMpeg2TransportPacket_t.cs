/*
 * Wraps an opaque native pointer in a HandleRef and has no members that read it. Other code gets
 * the pointer back through getCPtr to pass to native calls, and nothing here frees the native
 * object.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2TransportPacket_t {
  private HandleRef swigCPtr;

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2TransportPacket_t(global::System.IntPtr cPtr, bool futureUse) {
    // Using this as the wrapper keeps the object alive until a native call that takes the handle
    // returns; futureUse is ignored.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2TransportPacket_t() {
    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2TransportPacket_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2TransportPacket_t dibObject) {
  }
}

}
