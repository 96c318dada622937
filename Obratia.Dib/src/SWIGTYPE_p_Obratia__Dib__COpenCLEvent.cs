/*
 * Gives a native pointer a distinct managed type; the internal constructor stores it and getCPtr
 * returns it for marshaling.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__COpenCLEvent {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__COpenCLEvent(global::System.IntPtr cPtr, bool futureUse) {
    // Tying the handle to this keeps the wrapper alive for the length of any native call that
    // takes it.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__COpenCLEvent() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__COpenCLEvent obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  public static void AutoUpcast( ref SWIGTYPE_p_Obratia__Dib__COpenCLEvent dibObject )
  {

  }

}

}
