/*
 * Wraps a native pointer in a managed type with no operations; the pointer enters through the
 * internal constructor and leaves through getCPtr.
 */
namespace Obratia.Dib {

public class SWIGTYPE_p_TransferCharacteristics {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_TransferCharacteristics(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_TransferCharacteristics() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_TransferCharacteristics obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  /// <summary>
  /// Since nothing happens in the body, the ref argument comes back unchanged.
  /// </summary>
  public static void AutoUpcast( ref SWIGTYPE_p_TransferCharacteristics dibObject )
  {

  }

}

}
