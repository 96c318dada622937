/*
 * Stores a native pointer so it can travel through managed code and back to native calls
 * unchanged.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceDescriptor {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceDescriptor(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceDescriptor() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceDescriptor obj) {
    // Returns the stored HandleRef, keeping this wrapper reachable for the call; null gives a zero
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
