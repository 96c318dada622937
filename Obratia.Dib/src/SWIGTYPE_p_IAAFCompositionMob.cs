/*
 * Carries a native pointer as an opaque handle; C# code cannot inspect what it points to.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SWIGTYPE_p_IAAFCompositionMob {
	private HandleRef swigCPtr;

/// <summary>
/// HandleRef ties the pointer to this wrapper, keeping it reachable during native calls.
/// </summary>
internal SWIGTYPE_p_IAAFCompositionMob(global::System.IntPtr cPtr, bool futureUse) {
swigCPtr = new HandleRef(this, cPtr);
}

protected SWIGTYPE_p_IAAFCompositionMob() {
swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
}

internal static HandleRef getCPtr(SWIGTYPE_p_IAAFCompositionMob obj) {
return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

public static void AutoUpcast(ref SWIGTYPE_p_IAAFCompositionMob dibObject) {
}

}

}
