/*
 * Keeps a CCircularIndexMarker pointer as an opaque handle without ownership, so this wrapper
 * never releases the native object.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_CCircularIndexMarker {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_CCircularIndexMarker(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Protected constructor gives subclasses a zero handle, indistinguishable from null in getCPtr.
  /// </summary>
  protected SWIGTYPE_p_CCircularIndexMarker() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_CCircularIndexMarker obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public static void AutoUpcast(ref SWIGTYPE_p_CCircularIndexMarker dibObject) {
    
  }
}

}
