/*
 * Holds an opaque native pointer that interop calls can pass along untouched.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_IAAFComponent {
	private HandleRef swigCPtr;

internal SWIGTYPE_p_IAAFComponent(global::System.IntPtr cPtr, bool futureUse) {
swigCPtr = new HandleRef(this, cPtr);
}

protected SWIGTYPE_p_IAAFComponent() {
swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
}

/// <summary>
/// A null wrapper yields a zero pointer, giving native code a null argument instead of throwing.
/// </summary>
internal static HandleRef getCPtr(SWIGTYPE_p_IAAFComponent obj) {
return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

public static void AutoUpcast(ref SWIGTYPE_p_IAAFComponent dibObject) {
}

}

}
