/*
 * Stores a native pointer so it can be passed back through getCPtr, with no operations of its own;
 * the protected constructor lets a derived class start with a zero handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfSubDescriptor_t {
  private HandleRef swigCPtr;

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
  internal SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfSubDescriptor_t(global::System.IntPtr cPtr, bool futureUse) {
    // The flag is not stored or read.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfSubDescriptor_t() {
    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfSubDescriptor_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// Empty, so calling it leaves the reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfSubDescriptor_t dibObject) {
  }
}

}
