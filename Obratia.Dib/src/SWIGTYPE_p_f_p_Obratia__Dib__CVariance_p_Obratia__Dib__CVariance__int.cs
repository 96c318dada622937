/*
 * Wraps an opaque native address in a HandleRef so it can be returned from one native call and
 * passed into another. The class does nothing else with it.
 */
namespace Obratia.Dib { 
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_Obratia__Dib__CVariance_p_Obratia__Dib__CVariance__int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CVariance_p_Obratia__Dib__CVariance__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CVariance_p_Obratia__Dib__CVariance__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CVariance_p_Obratia__Dib__CVariance__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The body is empty, so the reference comes back exactly as it was passed.
  /// </summary>
  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CVariance_p_Obratia__Dib__CVariance__int dibObject) {
  }
}

}
