/*
 * Holds a native pointer as an opaque HandleRef for interop calls; the pointed-to object's members
 * are not reachable from here.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_CTimeCode {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_CTimeCode(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_CTimeCode() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_CTimeCode obj) {
    // A null wrapper maps to a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_CTimeCode dibObject)
  {
}}

}
