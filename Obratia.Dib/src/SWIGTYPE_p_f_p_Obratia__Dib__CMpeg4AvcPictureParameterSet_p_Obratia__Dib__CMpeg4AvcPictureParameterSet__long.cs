/*
 * Holds a native pointer opaquely in a HandleRef; managed code only stores it and returns it to
 * native functions, never reading through it.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_f_p_Obratia__Dib__CMpeg4AvcPictureParameterSet_p_Obratia__Dib__CMpeg4AvcPictureParameterSet__long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CMpeg4AvcPictureParameterSet_p_Obratia__Dib__CMpeg4AvcPictureParameterSet__long(IntPtr cPtr, bool futureUse) {
    // Passing this keeps the wrapper reachable while an interop call uses the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CMpeg4AvcPictureParameterSet_p_Obratia__Dib__CMpeg4AvcPictureParameterSet__long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CMpeg4AvcPictureParameterSet_p_Obratia__Dib__CMpeg4AvcPictureParameterSet__long obj) {
    // Null maps to a zero handle, so callers need no separate null check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CMpeg4AvcPictureParameterSet_p_Obratia__Dib__CMpeg4AvcPictureParameterSet__long dibObject)
  {
}}

}
