/*
 * Represents a native pointer as a typed managed object; the pointer is fixed at construction and
 * only read through getCPtr.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__WFL__CGraphEdge {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__WFL__CGraphEdge(global::System.IntPtr cPtr, bool futureUse) {
    // The HandleRef pairs the pointer with this wrapper so the garbage collector will not reclaim
    // it during a native call.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__WFL__CGraphEdge() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__WFL__CGraphEdge obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  public static void AutoUpcast( ref SWIGTYPE_p_Obratia__Dib__WFL__CGraphEdge dibObject )
  {

  }

}

}
