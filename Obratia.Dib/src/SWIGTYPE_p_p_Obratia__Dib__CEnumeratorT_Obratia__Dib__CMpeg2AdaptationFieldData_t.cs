/*
 * Carries an opaque native pointer in a HandleRef so other bindings can hand it back to native
 * calls unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

  public class SWIGTYPE_p_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2AdaptationFieldData_t {
    private HandleRef swigCPtr;

    /// <summary>
    /// futureUse is ignored; pairing this object with cPtr keeps the wrapper reachable while the
    /// handle is in use.
    /// </summary>
    internal SWIGTYPE_p_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2AdaptationFieldData_t(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2AdaptationFieldData_t() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2AdaptationFieldData_t obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

}
