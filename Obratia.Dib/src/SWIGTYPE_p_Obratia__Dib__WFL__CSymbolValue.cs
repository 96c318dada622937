/*
 * Holds a native pointer behind a managed type so it can be passed between native calls as an
 * object; getCPtr unwraps it.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_Obratia__Dib__WFL__CSymbolValue {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Obratia__Dib__WFL__CSymbolValue(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__WFL__CSymbolValue() {
    // For subclasses: the handle has no wrapper object and a zero pointer, so getCPtr on such an
    // instance gives a null pointer.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__WFL__CSymbolValue obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  public static void AutoUpcast( ref SWIGTYPE_p_Obratia__Dib__WFL__CSymbolValue dibObject )
  {

  }

}

}
