/*
 * Carries a Result pointer as an opaque handle that owns nothing and is never freed here.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Result {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Result(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Subclasses get a zero handle, which getCPtr treats like the null case.
  /// </summary>
  protected SWIGTYPE_p_Result() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Result obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public static void AutoUpcast(ref SWIGTYPE_p_Result dibObject) {
    
  }
}

}
