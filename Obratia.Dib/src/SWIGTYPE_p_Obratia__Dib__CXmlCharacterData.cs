/*
 * Stores a native pointer so it can travel through managed code as a typed value and be handed
 * back to native calls via getCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CXmlCharacterData {
  /// <summary>
  /// Written only by the constructors; no member frees it.
  /// </summary>
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CXmlCharacterData(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CXmlCharacterData() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CXmlCharacterData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CXmlCharacterData dibObject) {
  }
}

}
