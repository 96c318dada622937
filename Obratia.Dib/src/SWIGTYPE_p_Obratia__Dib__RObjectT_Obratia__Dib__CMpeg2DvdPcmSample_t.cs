/*
 * Wraps a native pointer in its own managed type with no further behavior; unlike most of the
 * other wrappers here, it has no AutoUpcast method.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CMpeg2DvdPcmSample_t {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CMpeg2DvdPcmSample_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CMpeg2DvdPcmSample_t() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CMpeg2DvdPcmSample_t obj) {
    // Returning a zero handle for null lets callers pass a missing object to native code as a null
    // pointer.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

}

}
