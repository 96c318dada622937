/*
 * Keeps a native pointer in a typed managed object; getCPtr gives native calls the stored handle,
 * or a zero one for null.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p__cairo_surface {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p__cairo_surface(global::System.IntPtr cPtr, bool futureUse) {
    // Using this as the HandleRef wrapper keeps the object alive until a native call taking it
    // returns.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p__cairo_surface() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p__cairo_surface obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  public static void AutoUpcast( ref SWIGTYPE_p__cairo_surface dibObject )
  {

  }

}

}
