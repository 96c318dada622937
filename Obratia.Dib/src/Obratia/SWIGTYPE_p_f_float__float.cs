/*
 * Holds a raw native pointer as an opaque handle that getCPtr hands out. Nothing here frees it,
 * and futureUse is ignored.
 */
namespace Obratia {
namespace Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_float__float {
  internal SWIGTYPE_p_f_float__float(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_float__float() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper gives a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_float__float obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_float__float dibObject)
{

}

  private HandleRef swigCPtr;
}
}
}
