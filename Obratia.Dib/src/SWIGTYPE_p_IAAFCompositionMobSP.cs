/*
 * Opaque holder for a native pointer, passed through to native calls as a HandleRef.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_IAAFCompositionMobSP {
	private HandleRef swigCPtr;

internal SWIGTYPE_p_IAAFCompositionMobSP(global::System.IntPtr cPtr, bool futureUse) {
swigCPtr = new HandleRef(this, cPtr);
}

/// <summary>
/// Derived classes start with a zero pointer here; getCPtr then hands native code a null pointer.
/// </summary>
protected SWIGTYPE_p_IAAFCompositionMobSP() {
swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
}

internal static HandleRef getCPtr(SWIGTYPE_p_IAAFCompositionMobSP obj) {
return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

public static void AutoUpcast(ref SWIGTYPE_p_IAAFCompositionMobSP dibObject) {
}
}

}
