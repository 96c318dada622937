/*
 * Wraps a native index termination frame as a CCircularIndexMarker, so all marker accessors and
 * serialization come from the base class working on the upcast pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CIndexTerminationFrame : CCircularIndexMarker {
  private HandleRef swigCPtr;

  public CIndexTerminationFrame(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CIndexTerminationFrame_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CIndexTerminationFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the object through the derived native delete and clears the shared ownership flag. The
  /// base Dispose that follows therefore finds nothing to delete and only zeroes its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CIndexTerminationFrame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CIndexTerminationFrame() : this(ModulePINVOKE.new_CIndexTerminationFrame(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new readonly static uint Type = ModulePINVOKE.CIndexTerminationFrame_Type_get();
}

}
