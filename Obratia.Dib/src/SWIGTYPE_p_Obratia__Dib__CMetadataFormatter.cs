/*
 * Opaque handle to a native object: the internal constructor records the pointer, and getCPtr
 * hands it to interop calls or returns a zero pointer for null.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CMetadataFormatter {
  private HandleRef swigCPtr;

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
  internal SWIGTYPE_p_Obratia__Dib__CMetadataFormatter(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMetadataFormatter() {
    // A null wrapper target with IntPtr.Zero means instances built this way point to no native
    // object.
    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMetadataFormatter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMetadataFormatter dibObject) {
  }
}

}
