/*
 * Keeps a native pointer in a HandleRef for later native calls; this class has no members that use
 * or free it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__CProResFrame {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CProResFrame(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CProResFrame() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CProResFrame obj) {
    // A null argument maps to a zero pointer paired with no owner, which native code sees as null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CProResFrame dibObject) {
  }
}

}
