/*
 * Keeps a native pointer in a HandleRef so it can be handed to interop calls; the class reads
 * nothing through it and frees nothing.
 */
namespace Obratia.Licensing {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__functionT_void_fstd__string_const_R_std__string_const_R_std__string_const_RF_t {
  private	 HandleRef swigCPtr;

  internal SWIGTYPE_p_std__functionT_void_fstd__string_const_R_std__string_const_R_std__string_const_RF_t(		   IntPtr cPtr, bool futureUse) {
    swigCPtr = new		HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__functionT_void_fstd__string_const_R_std__string_const_R_std__string_const_RF_t() {
    swigCPtr = new		HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null gives a zero handle, so a missing argument reaches native code as a null pointer.
  /// </summary>
  internal static		HandleRef getCPtr(SWIGTYPE_p_std__functionT_void_fstd__string_const_R_std__string_const_R_std__string_const_RF_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
