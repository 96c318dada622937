/*
 * Wraps a native pointer as an opaque managed object that interop calls can accept and return; it
 * exposes no operations of its own.
 */
namespace Obratia.Licensing {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__functionT_std__string_const_fF_t {
  private	 HandleRef swigCPtr;

  internal SWIGTYPE_p_std__functionT_std__string_const_fF_t(		   IntPtr cPtr, bool futureUse) {
    swigCPtr = new		HandleRef(this, cPtr);
  }

  /// <summary>
  /// Subclass-only constructor that leaves the handle at zero.
  /// </summary>
  protected SWIGTYPE_p_std__functionT_std__string_const_fF_t() {
    swigCPtr = new		HandleRef(null, IntPtr.Zero);
  }

  internal static		HandleRef getCPtr(SWIGTYPE_p_std__functionT_std__string_const_fF_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
