/*
 * Carries a native pointer as an opaque, typed handle; getCPtr is the only way the stored pointer
 * leaves the object, and null input gives a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CTimeCodeUserGroupMetadata {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CTimeCodeUserGroupMetadata(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CTimeCodeUserGroupMetadata() {
    // A subclass built this way holds a zero pointer.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CTimeCodeUserGroupMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CTimeCodeUserGroupMetadata dibObject) {
  }
}

}
