/*
 * Keeps an opaque native pointer so bindings can take it from one native call and pass it into
 * another.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

  public class SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcVideoParameterSet_t {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcVideoParameterSet_t(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcVideoParameterSet_t() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    /// <summary>
    /// getCPtr is the only way out for the stored handle; a null argument gives a zero pointer.
    /// </summary>
    internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcVideoParameterSet_t obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

}
