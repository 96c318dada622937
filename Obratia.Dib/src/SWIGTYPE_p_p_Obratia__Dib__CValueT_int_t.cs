/*
 * Keeps an opaque native address in a HandleRef for passing between native calls, with no members
 * that read or free it.
 */
namespace Obratia.Dib { 
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_Obratia__Dib__CValueT_int_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CValueT_int_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CValueT_int_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null argument becomes a zero native pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CValueT_int_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
