/*
 * Stores a native pointer as an opaque managed handle, created internally from an IntPtr and
 * turned back into a HandleRef by getCPtr.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__WFL__CTopologyNode {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__WFL__CTopologyNode(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__WFL__CTopologyNode() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__WFL__CTopologyNode obj) {
    // A null argument maps to a zero handle instead of dereferencing obj, so no exception is
    // thrown here.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  public static void AutoUpcast( ref SWIGTYPE_p_Obratia__Dib__WFL__CTopologyNode dibObject )
  {

  }

}

}
