/*
 * Stores a native pointer inside a HandleRef so it can be passed back to native code under this
 * distinct managed type; the class owns no native memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CValueT_Obratia__Dib__Guid_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CValueT_Obratia__Dib__Guid_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CValueT_Obratia__Dib__Guid_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CValueT_Obratia__Dib__Guid_t obj) {
    // Passing null is allowed and produces IntPtr.Zero.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CValueT_Obratia__Dib__Guid_t dibObject) {
  }
}

}
