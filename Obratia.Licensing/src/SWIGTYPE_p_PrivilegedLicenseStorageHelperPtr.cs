/*
 * Opaque holder for a native pointer with no ownership: nothing here frees the target, so its
 * lifetime is managed on the native side.
 */
namespace Obratia.Licensing {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_PrivilegedLicenseStorageHelperPtr {
  private	 HandleRef swigCPtr;

  internal SWIGTYPE_p_PrivilegedLicenseStorageHelperPtr(		   IntPtr cPtr, bool futureUse) {
    swigCPtr = new		HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_PrivilegedLicenseStorageHelperPtr() {
    swigCPtr = new		HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null maps to a zero handle.
  /// </summary>
  internal static		HandleRef getCPtr(SWIGTYPE_p_PrivilegedLicenseStorageHelperPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
