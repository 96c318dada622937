/*
 * Opaque wrapper around a native pointer, used only to carry it between interop calls; it owns and
 * frees nothing.
 */
namespace Obratia.Licensing {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__string {
  private	 HandleRef swigCPtr;

  internal SWIGTYPE_p_std__string(		   IntPtr cPtr, bool futureUse) {
    swigCPtr = new		HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__string() {
    swigCPtr = new		HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null yields a zero handle.
  /// </summary>
  internal static		HandleRef getCPtr(SWIGTYPE_p_std__string obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
