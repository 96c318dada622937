/*
 * Wraps a native pointer in a HandleRef under its own type; the wrapper is a pass-through that
 * stores the address and returns it through getCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__EbuR128AnalysisResults {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__EbuR128AnalysisResults(IntPtr cPtr, bool futureUse) {
    // The wrapper itself is the HandleRef's owner, keeping it reachable during a native call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__EbuR128AnalysisResults() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__EbuR128AnalysisResults obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__EbuR128AnalysisResults dibObject) {
  }
}

}
