/*
 * Holds a native pointer opaquely, created from an IntPtr and returned to native calls as a
 * HandleRef.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_Obratia__Dib__CVideoConfiguration {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CVideoConfiguration(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CVideoConfiguration() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CVideoConfiguration obj) {
    // Null becomes a zero pointer, so native code receives null rather than the caller throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
