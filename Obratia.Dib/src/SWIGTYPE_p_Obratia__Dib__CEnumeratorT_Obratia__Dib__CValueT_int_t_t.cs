/*
 * Carries an opaque native address through managed code as a typed object, so the address can move
 * from one native call to the next. Nothing here reads or frees what it points to.
 */
namespace Obratia.Dib { 
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_int_t_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// Passing this as the wrapper means the object cannot be collected while a platform invoke call
  /// that uses the HandleRef is still running.
  /// </summary>
  internal SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_int_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_int_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_int_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_int_t_t dibObject) {
  }
}

}
