/*
 * Carries a native pointer as an opaque handle, which the internal constructor builds from an
 * IntPtr and getCPtr reads back; the class exposes no other state.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CStream_t {
  private HandleRef swigCPtr;

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CStream_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CStream_t() {
    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CStream_t obj) {
    // A null wrapper maps to IntPtr.Zero, so native code receives a null pointer instead of the
    // field access throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CStream_t dibObject) {
  }
}

}
