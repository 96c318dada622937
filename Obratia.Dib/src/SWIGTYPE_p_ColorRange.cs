/*
 * Keeps a native pointer opaque inside a HandleRef so it can be handed back to native functions
 * unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_ColorRange {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_ColorRange(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ColorRange() {
    // Subclasses built this way hold a zero handle and no wrapper reference.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_ColorRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_ColorRange dibObject)
  {
}}

}
