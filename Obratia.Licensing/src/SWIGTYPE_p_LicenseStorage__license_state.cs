/*
 * Holds an opaque native pointer so managed code can pass it back into native calls; nothing here
 * frees the memory, since the class has no Dispose or finalizer.
 */
namespace Obratia.Licensing {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_LicenseStorage__license_state {
  private	 HandleRef swigCPtr;

  internal SWIGTYPE_p_LicenseStorage__license_state(		   IntPtr cPtr, bool futureUse) {
    swigCPtr = new		HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_LicenseStorage__license_state() {
    swigCPtr = new		HandleRef(null, IntPtr.Zero);
  }

  internal static		HandleRef getCPtr(SWIGTYPE_p_LicenseStorage__license_state obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
