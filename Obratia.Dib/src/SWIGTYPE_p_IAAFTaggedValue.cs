/*
 * Wraps a native pointer whose contents managed code never reads; it is only passed back out.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_IAAFTaggedValue {
	private HandleRef swigCPtr;

internal SWIGTYPE_p_IAAFTaggedValue(global::System.IntPtr cPtr, bool futureUse) {
swigCPtr = new HandleRef(this, cPtr);
}

protected SWIGTYPE_p_IAAFTaggedValue() {
swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
}

/// <summary>
/// Returns the stored handle, or a fresh zero-pointer handle when obj is null.
/// </summary>
internal static HandleRef getCPtr(SWIGTYPE_p_IAAFTaggedValue obj) {
return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

public static void AutoUpcast(ref SWIGTYPE_p_IAAFTaggedValue dibObject) {
}

}

}
