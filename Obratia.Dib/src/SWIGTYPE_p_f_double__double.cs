/*
 * Wraps a native pointer as an opaque handle that managed code passes along to native calls
 * without dereferencing.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_f_double__double {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_double__double(IntPtr cPtr, bool futureUse) {
    // Using this as the wrapper keeps the object alive during interop calls that use the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_double__double() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_double__double obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_double__double dibObject)
  {
}}

}
