/*
 * Keeps a native pointer in a typed managed wrapper that exposes no members beyond getting the
 * pointer back with getCPtr and an AutoUpcast hook.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CMpeg4PixelAspectRatio {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4PixelAspectRatio(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4PixelAspectRatio() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4PixelAspectRatio obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  /// <summary>
  /// The body is empty, so the variable passed by ref still refers to the same object afterwards.
  /// </summary>
  public static void AutoUpcast( ref SWIGTYPE_p_Obratia__Dib__CMpeg4PixelAspectRatio dibObject )
  {

  }

}

}
