/*
 * Carries one native pointer as an opaque managed handle; other code builds it from an IntPtr and
 * unwraps it with getCPtr before native calls.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__CMpeg4AvcSei {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__CMpeg4AvcSei(global::System.IntPtr cPtr, bool futureUse) {
    // Passing this as the HandleRef wrapper keeps this object reachable while a native call uses
    // the pointer.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CMpeg4AvcSei() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CMpeg4AvcSei obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  public static void AutoUpcast( ref SWIGTYPE_p_Obratia__Dib__CMpeg4AvcSei dibObject )
  {

  }

}

}
