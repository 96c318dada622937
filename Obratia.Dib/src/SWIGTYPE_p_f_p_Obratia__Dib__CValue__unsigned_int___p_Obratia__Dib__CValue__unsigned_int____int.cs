/*
 * Lets managed code hold an opaque native address and pass it unchanged between native calls. The
 * class has no members that use the address, inspect what it points to, or free it.
 */
namespace Obratia.Dib { 
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_Obratia__Dib__CValue__unsigned_int___p_Obratia__Dib__CValue__unsigned_int____int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CValue__unsigned_int___p_Obratia__Dib__CValue__unsigned_int____int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CValue__unsigned_int___p_Obratia__Dib__CValue__unsigned_int____int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// For a null object, getCPtr returns a HandleRef with no wrapper and IntPtr.Zero. As a result, a
  /// missing C# object reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CValue__unsigned_int___p_Obratia__Dib__CValue__unsigned_int____int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CValue__unsigned_int___p_Obratia__Dib__CValue__unsigned_int____int dibObject) {
  }
}

}
