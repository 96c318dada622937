/*
 * Gives a native pointer its own managed type; it is stored once at construction and read back
 * through getCPtr.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p__cl_mem {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p__cl_mem(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p__cl_mem() {
    // The zero handle built here is what getCPtr returns for such instances.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p__cl_mem obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  public static void AutoUpcast( ref SWIGTYPE_p__cl_mem dibObject )
  {

  }

}

}
