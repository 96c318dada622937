/*
 * Keeps a native pointer opaque so managed code only stores and forwards it.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_IAAFFileSP {
	private HandleRef swigCPtr;

internal SWIGTYPE_p_IAAFFileSP(global::System.IntPtr cPtr, bool futureUse) {
swigCPtr = new HandleRef(this, cPtr);
}

protected SWIGTYPE_p_IAAFFileSP() {
swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
}

/// <summary>
/// Null input and the protected constructor both lead to a zero pointer on the native side.
/// </summary>
internal static HandleRef getCPtr(SWIGTYPE_p_IAAFFileSP obj) {
return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

public static void AutoUpcast(ref SWIGTYPE_p_IAAFFileSP dibObject) {
}

}

}
