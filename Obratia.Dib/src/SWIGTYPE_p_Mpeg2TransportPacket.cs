/*
 * Wraps an opaque native pointer that interop calls receive through getCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_Mpeg2TransportPacket {
	private HandleRef swigCPtr;

internal SWIGTYPE_p_Mpeg2TransportPacket(global::System.IntPtr cPtr, bool futureUse) {
swigCPtr = new HandleRef(this, cPtr);
}

protected SWIGTYPE_p_Mpeg2TransportPacket() {
swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
}

/// <summary>
/// A null wrapper becomes a zero pointer; otherwise the stored handle is returned unchanged.
/// </summary>
internal static HandleRef getCPtr(SWIGTYPE_p_Mpeg2TransportPacket obj) {
return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

}

}
