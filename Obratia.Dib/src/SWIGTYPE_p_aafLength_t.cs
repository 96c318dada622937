/*
 * Keeps a native pointer in a HandleRef, which keeps this wrapper alive while a native call uses
 * the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_aafLength_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_aafLength_t(IntPtr cPtr, bool futureUse) {
      
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_aafLength_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_aafLength_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Empty body, so the reference is left as passed.
  /// </summary>
  public static void AutoUpcast(ref SWIGTYPE_p_aafLength_t dibObject) {

  }
}
}
