/*
 * Keeps a native pointer in a HandleRef tied to this wrapper, which keeps the wrapper alive during
 * native calls; getCPtr returns a zero handle for null.
 */
namespace Obratia.Dib {

using global::System;
using global::System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsSample {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsSample(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Derived classes start with a zero pointer and no owning wrapper.
  /// </summary>
  protected SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsSample() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsSample dibObject) {
  }
}

}
