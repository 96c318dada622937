/*
 * Wraps an opaque native pointer in a HandleRef tied to this wrapper, so getCPtr can pass it to
 * native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_aafCharacter {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_aafCharacter(IntPtr cPtr, bool futureUse) {
      
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_aafCharacter() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_aafCharacter obj) {
    // A null wrapper becomes a zero pointer rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_aafCharacter dibObject) {

  }
}
}
