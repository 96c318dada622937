/*
 * Stores an opaque native pointer for use as an argument in interop calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_ID3D11Device {
	private HandleRef swigCPtr;

/// <summary>
/// The wrapper is the HandleRef's owner, so the collector cannot reclaim it while a native call
/// uses the pointer.
/// </summary>
internal SWIGTYPE_p_ID3D11Device(global::System.IntPtr cPtr, bool futureUse) {
swigCPtr = new HandleRef(this, cPtr);
}

protected SWIGTYPE_p_ID3D11Device() {
swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
}

internal static HandleRef getCPtr(SWIGTYPE_p_ID3D11Device obj) {
return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

public static void AutoUpcast(ref SWIGTYPE_p_ID3D11Device dibObject) {
}

}

}
