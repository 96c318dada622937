/*
 * Opaque holder for a native pointer, handed in by the internal constructor and read back only
 * through getCPtr.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__Ac4SubstreamGroupInfo {
  private HandleRef swigCPtr;

  /// <summary>
  /// The futureUse flag is ignored; the pointer is stored as given, zero included.
  /// </summary>
  internal SWIGTYPE_p_Obratia__Dib__Ac4SubstreamGroupInfo(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__Ac4SubstreamGroupInfo() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__Ac4SubstreamGroupInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
