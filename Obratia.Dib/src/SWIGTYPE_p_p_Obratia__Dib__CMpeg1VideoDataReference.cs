/*
 * Keeps a native pointer inside a HandleRef for interop, without reading or releasing the
 * pointed-to data.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_p_Obratia__Dib__CMpeg1VideoDataReference {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CMpeg1VideoDataReference(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CMpeg1VideoDataReference() {
    // The protected path leaves a zero handle for subclasses.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg1VideoDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
