/*
 * Holds a native pointer for internal code to pass back to native calls through getCPtr.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_Obratia__Dib__CTeletextPacket {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CTeletextPacket(IntPtr cPtr, bool futureUse) {
    // No finalizer or Dispose exists, so dropping this object leaves the native memory untouched.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CTeletextPacket() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CTeletextPacket obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
