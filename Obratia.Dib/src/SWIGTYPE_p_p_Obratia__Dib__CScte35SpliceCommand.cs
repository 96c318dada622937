/*
 * Wraps a native pointer as an opaque handle with no members that read or free it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand() {
    // Derived classes start with a zero pointer and no wrapper object in the HandleRef.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
