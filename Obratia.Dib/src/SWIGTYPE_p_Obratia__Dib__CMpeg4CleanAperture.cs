/*
 * Wraps a raw native pointer so it can travel through managed code as a typed object; getCPtr
 * hands it back out for native calls.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CMpeg4CleanAperture {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4CleanAperture(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4CleanAperture() {
    // Subclasses get a wrapper with no owner and a zero pointer, which getCPtr returns unchanged.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4CleanAperture obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  public static void AutoUpcast( ref SWIGTYPE_p_Obratia__Dib__CMpeg4CleanAperture dibObject )
  {

  }

}

}
