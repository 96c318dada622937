/*
 * Holds a native pointer set once at construction and forwarded unchanged to native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_ID3D11Texture2D {
	private HandleRef swigCPtr;

internal SWIGTYPE_p_ID3D11Texture2D(global::System.IntPtr cPtr, bool futureUse) {
swigCPtr = new HandleRef(this, cPtr);
}

/// <summary>
/// Used by subclasses; the resulting zero pointer reaches native code as null through getCPtr.
/// </summary>
protected SWIGTYPE_p_ID3D11Texture2D() {
swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
}

internal static HandleRef getCPtr(SWIGTYPE_p_ID3D11Texture2D obj) {
return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

public static void AutoUpcast(ref SWIGTYPE_p_ID3D11Texture2D dibObject) {
}

}

}
