/*
 * Holds an opaque native address as a typed managed object for moving between native calls. No
 * member here calls through it, reads it or frees it.
 */
namespace Obratia.Dib { 
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_Obratia__Dib__CVideoDecompressor_p_Obratia__Dib__CVideoDecompressor__int {
  private HandleRef swigCPtr;

  /// <summary>
  /// Giving this as the HandleRef wrapper keeps the object reachable until the native call that
  /// receives the handle returns.
  /// </summary>
  internal SWIGTYPE_p_f_p_Obratia__Dib__CVideoDecompressor_p_Obratia__Dib__CVideoDecompressor__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CVideoDecompressor_p_Obratia__Dib__CVideoDecompressor__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CVideoDecompressor_p_Obratia__Dib__CVideoDecompressor__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CVideoDecompressor_p_Obratia__Dib__CVideoDecompressor__int dibObject) {
  }
}

}
