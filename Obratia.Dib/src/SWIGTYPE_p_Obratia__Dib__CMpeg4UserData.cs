/*
 * Wraps a raw native pointer in a HandleRef so it can be passed back to native calls, with a null
 * wrapper yielding a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CMpeg4UserData {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4UserData(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4UserData() {
    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4UserData obj) {
    // A null argument gives a zero HandleRef instead of throwing.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The body is empty, so the reference is left as passed.
  /// </summary>
  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpeg4UserData dibObject) {
  }
}

}
