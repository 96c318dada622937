/*
 * Keeps one native pointer as an opaque handle. It offers no operations: the address only goes in
 * through the constructor and back out through getCPtr.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CMpegHAudioStreamSample {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpegHAudioStreamSample(global::System.IntPtr cPtr, bool futureUse) {
    // Naming this object as the handle's owner keeps the wrapper reachable until a native call
    // that receives the handle returns.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpegHAudioStreamSample() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpegHAudioStreamSample obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CMpegHAudioStreamSample dibObject) {
  }
}

}
