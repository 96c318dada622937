/*
 * Carries a native pointer opaquely; nothing here dereferences, copies or releases what it points
 * to.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfoV1 {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfoV1(IntPtr cPtr, bool futureUse) {
    // Passing this keeps the wrapper reachable during any native call using the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfoV1() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__Ac4PresentationInfoV1 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
