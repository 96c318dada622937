/*
 * Wraps a native pointer so it can be passed between bindings; nothing here reads or frees what it
 * points to.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

  public class SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcSequenceParameterSet_t {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcSequenceParameterSet_t(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcSequenceParameterSet_t() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    /// <summary>
    /// A null wrapper yields a zero handle with no wrapper object, so passing null sends a null
    /// pointer.
    /// </summary>
    internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcSequenceParameterSet_t obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

}
