/*
 * Stores an opaque native address in a HandleRef for passing back into native calls. The class
 * neither reads nor releases what lies behind it.
 */
namespace Obratia.Dib { 
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__CValueT_int_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CValueT_int_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Subclasses start with no wrapper and a zero address until they set their own.
  /// </summary>
  protected SWIGTYPE_p_Obratia__Dib__CValueT_int_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CValueT_int_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CValueT_int_t dibObject) {
  }
}

}
