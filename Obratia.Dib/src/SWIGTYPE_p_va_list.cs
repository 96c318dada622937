/*
 * Wraps a native pointer as an opaque managed object, with getCPtr as the only way back to it and
 * no AutoUpcast method.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_va_list {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_va_list(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_va_list() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_va_list obj) {
    // A null wrapper gives IntPtr.Zero rather than an exception.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

}

}
