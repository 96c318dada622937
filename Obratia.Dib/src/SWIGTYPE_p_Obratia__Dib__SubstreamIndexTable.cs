/*
 * Gives a native pointer a managed type without any accessors; the address is captured once and
 * returned by getCPtr for native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__SubstreamIndexTable {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__SubstreamIndexTable(IntPtr cPtr, bool futureUse) {
    // No check is made on cPtr; zero is stored as is.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__SubstreamIndexTable() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__SubstreamIndexTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__SubstreamIndexTable dibObject) {
  }
}

}
