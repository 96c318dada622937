/*
 * Holds a raw native pointer as an opaque handle without owning it. There is no Dispose, so
 * nothing here frees it, and futureUse is ignored.
 */
namespace Obratia {
namespace Dib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Obratia__Dib__CBwfDocument {
  internal SWIGTYPE_p_Obratia__Dib__CBwfDocument(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Obratia__Dib__CBwfDocument() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper gives a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_Obratia__Dib__CBwfDocument obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_Obratia__Dib__CBwfDocument dibObject)
{

}

  private HandleRef swigCPtr;
}
}
}
