/*
 * Keeps one native pointer as an opaque handle. The internal constructor wraps an address, and
 * getCPtr passes it back out for native calls.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CMpegHAudioProperties {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpegHAudioProperties(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpegHAudioProperties() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpegHAudioProperties obj) {
    // A null wrapper yields a zero-address handle, so passing null sends a null pointer instead of
    // throwing.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpegHAudioProperties dibObject) {
  }
}

}
