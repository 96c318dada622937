/*
 * Holds a native pointer in a HandleRef for round trips through native calls; the pointer is
 * stored as given and never checked.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

  public class SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcSequenceParameterSet_t {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcSequenceParameterSet_t(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Derived classes start with a zero pointer and no wrapper object attached.
    /// </summary>
    protected SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcSequenceParameterSet_t() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcSequenceParameterSet_t obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

}
