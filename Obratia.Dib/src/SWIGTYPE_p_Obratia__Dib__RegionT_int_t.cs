/*
 * Keeps an opaque native address for later native calls. Nothing here can read, change or free the
 * memory it names.
 */
namespace Obratia.Dib { 
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__RegionT_int_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__RegionT_int_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__RegionT_int_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null object maps to IntPtr.Zero, which native code sees as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__RegionT_int_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
