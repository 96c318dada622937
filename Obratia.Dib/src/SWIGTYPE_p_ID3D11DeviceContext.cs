/*
 * Opaque managed holder for a native pointer; no member reads or changes what the pointer refers
 * to.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_ID3D11DeviceContext {
	private HandleRef swigCPtr;

internal SWIGTYPE_p_ID3D11DeviceContext(global::System.IntPtr cPtr, bool futureUse) {
swigCPtr = new HandleRef(this, cPtr);
}

protected SWIGTYPE_p_ID3D11DeviceContext() {
swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
}

/// <summary>
/// Passing null here gives a zero-pointer handle rather than an exception.
/// </summary>
internal static HandleRef getCPtr(SWIGTYPE_p_ID3D11DeviceContext obj) {
return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

public static void AutoUpcast(ref SWIGTYPE_p_ID3D11DeviceContext dibObject) {
}

}

}
