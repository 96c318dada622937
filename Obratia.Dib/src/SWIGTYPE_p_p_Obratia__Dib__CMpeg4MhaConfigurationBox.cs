/*
 * Wraps a native pointer in a HandleRef so it can be passed back into native calls unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

  public class SWIGTYPE_p_p_Obratia__Dib__CMpeg4MhaConfigurationBox {
    private HandleRef swigCPtr;

    /// <summary>
    /// futureUse is not read; the stored HandleRef names this wrapper so it stays alive while a
    /// native call uses the handle.
    /// </summary>
    internal SWIGTYPE_p_p_Obratia__Dib__CMpeg4MhaConfigurationBox(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_p_Obratia__Dib__CMpeg4MhaConfigurationBox() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_p_Obratia__Dib__CMpeg4MhaConfigurationBox obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

}
