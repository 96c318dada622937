/*
 * Opaque wrapper for a native pointer: the constructor captures the address in a HandleRef and
 * getCPtr returns it, or zero for a null wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CWindowsAudioFormat {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CWindowsAudioFormat(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CWindowsAudioFormat() {
    // The protected default leaves the pointer zero.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CWindowsAudioFormat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CWindowsAudioFormat dibObject) {
  }
}

}
