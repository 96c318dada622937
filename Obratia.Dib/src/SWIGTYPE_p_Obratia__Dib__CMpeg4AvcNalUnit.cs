/*
 * Holds a native pointer inside a managed object with no operations of its own; the pointer goes
 * in through the constructor and comes out through getCPtr.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CMpeg4AvcNalUnit {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4AvcNalUnit(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4AvcNalUnit() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4AvcNalUnit obj) {
    // A null wrapper becomes a zero handle, so native code gets a null pointer instead.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  public static void AutoUpcast( ref SWIGTYPE_p_Obratia__Dib__CMpeg4AvcNalUnit dibObject )
  {

  }

}

}
