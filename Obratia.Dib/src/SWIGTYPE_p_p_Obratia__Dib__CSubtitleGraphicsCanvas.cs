/*
 * Opaque wrapper around a native pointer; the managed side can hold and forward it but has no way
 * to inspect it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_Obratia__Dib__CSubtitleGraphicsCanvas {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CSubtitleGraphicsCanvas(IntPtr cPtr, bool futureUse) {
    // Any IntPtr is accepted, including zero.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CSubtitleGraphicsCanvas() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CSubtitleGraphicsCanvas obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
