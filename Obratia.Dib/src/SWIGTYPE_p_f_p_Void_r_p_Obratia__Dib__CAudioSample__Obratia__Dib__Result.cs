/*
 * Keeps a native pointer in a HandleRef for handing back to native functions; nothing here reads
 * or frees it.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_f_p_Void_r_p_Obratia__Dib__CAudioSample__Obratia__Dib__Result {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Void_r_p_Obratia__Dib__CAudioSample__Obratia__Dib__Result(IntPtr cPtr, bool futureUse) {
    // The wrapper itself is the HandleRef's owner, which keeps it alive during interop calls.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Void_r_p_Obratia__Dib__CAudioSample__Obratia__Dib__Result() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Void_r_p_Obratia__Dib__CAudioSample__Obratia__Dib__Result obj) {
    // Null gives a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Void_r_p_Obratia__Dib__CAudioSample__Obratia__Dib__Result dibObject)
  {
}}

}
