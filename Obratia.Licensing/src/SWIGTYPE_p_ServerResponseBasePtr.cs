/*
 * Carries a native pointer between interop calls without reading or freeing it.
 */
namespace Obratia.Licensing {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_ServerResponseBasePtr {
  private	 HandleRef swigCPtr;

  internal SWIGTYPE_p_ServerResponseBasePtr(		   IntPtr cPtr, bool futureUse) {
    swigCPtr = new		HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ServerResponseBasePtr() {
    swigCPtr = new		HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null argument becomes a zero handle, passed on as a null native pointer.
  /// </summary>
  internal static		HandleRef getCPtr(SWIGTYPE_p_ServerResponseBasePtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
