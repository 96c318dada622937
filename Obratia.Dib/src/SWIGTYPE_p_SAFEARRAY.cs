/*
 * Keeps a native pointer opaque, exposing it only to internal code through getCPtr.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_SAFEARRAY {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_SAFEARRAY(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_SAFEARRAY() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_SAFEARRAY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Has no body, so the passed reference stays as it was.
  /// </summary>
  public static void AutoUpcast(ref SWIGTYPE_p_SAFEARRAY dibObject) {
  }
}

}
