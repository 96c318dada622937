/*
 * Wraps a native pointer in an opaque type, so the address can pass between native calls without
 * exposing what it points to.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CProResPicture {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CProResPicture(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CProResPicture() {
    // With a zero address and no owner, a derived instance holds a null pointer.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CProResPicture obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CProResPicture dibObject) {
  }
}

}
