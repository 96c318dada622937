/*
 * Keeps an opaque native address inside a HandleRef so other code in this assembly can hand it
 * back to native calls. No member here reads, changes or frees the memory at that address.
 */
namespace Obratia.Dib { 
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_int_t_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// The futureUse flag is never read, and only the address is stored.
  /// </summary>
  internal SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_int_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_int_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_int_t_t obj) {
    // A null object becomes a HandleRef with no wrapper and IntPtr.Zero, so native code receives a
    // null pointer instead of a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_int_t_t dibObject) {
  }
}

}
