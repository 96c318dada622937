/*
 * Wraps raw native addresses in small managed classes, one per native type, so that each address
 * can travel through the library's interop calls under its own C# type. Every class follows the
 * same pattern: a private HandleRef field holds the address, an internal constructor fills it from
 * an IntPtr with the wrapper itself as owner, a protected constructor leaves it at IntPtr.Zero,
 * and a static getCPtr reads it back, mapping a null wrapper to a zero handle. None of the classes
 * reads, copies or releases what the address points to; they only carry it. Some classes also
 * declare a static AutoUpcast whose body is empty.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Carries one native address as an opaque value. The class has no members that read or change what
/// lies behind the address, so its only use is handing the address back to native calls through
/// getCPtr.
/// </summary>
public class SWIGTYPE_p_ALG_ID {
  /// <summary>
  /// Pairs the address with a managed owner. When a HandleRef is passed to a platform invoke call,
  /// the runtime keeps the owner reachable until the call returns, so the wrapper cannot be
  /// collected while native code is still using the address.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Stores cPtr with this wrapper as the HandleRef owner. The boolean argument plays no part in
  /// the stored value. The constructor is internal, so only code in this assembly can wrap an
  /// address.
  /// </summary>
  internal SWIGTYPE_p_ALG_ID(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Builds a wrapper whose handle is IntPtr.Zero and has no owner. It is protected, so only a
  /// derived class can create such an empty instance.
  /// </summary>
  protected SWIGTYPE_p_ALG_ID() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Accepts a null wrapper. For example, getCPtr(null).Handle equals IntPtr.Zero, and native code
  /// receives that value as a null pointer instead of the call failing on a null reference.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_ALG_ID obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Takes the reference by ref, but the body is empty. The caller's variable therefore holds the
  /// same object after the call as before it.
  /// </summary>
  public static void AutoUpcast(ref SWIGTYPE_p_ALG_ID dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Follows the same layout as the wrapper above but declares no AutoUpcast. Code that calls
/// AutoUpcast on other wrapper types cannot do so with this one.
/// </summary>
public class SWIGTYPE_p_a_3__float {
  private HandleRef swigCPtr;

  /// <summary>
  /// Nothing else in the class writes swigCPtr after a constructor runs. The address a wrapper
  /// holds therefore stays fixed for the wrapper's whole life.
  /// </summary>
  internal SWIGTYPE_p_a_3__float(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_a_3__float() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A wrapper built with the protected constructor returns the same zero handle as a null
  /// argument. Native code cannot tell those two cases apart.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_a_3__float obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Another opaque carrier. No finalizer or Dispose is declared, so dropping the wrapper leaves
/// whatever sits at the address untouched.
/// </summary>
public class SWIGTYPE_p_a_8__unsigned_char {
  private HandleRef swigCPtr;

  /// <summary>
  /// The wrapper stores the address exactly as given. A zero cPtr is accepted and produces a
  /// wrapper that getCPtr reports as a zero handle.
  /// </summary>
  internal SWIGTYPE_p_a_8__unsigned_char(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_a_8__unsigned_char() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns the HandleRef struct itself, so callers get both the address and the owner that keeps
  /// this wrapper alive during a native call.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_a_8__unsigned_char obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps its address in the same way as the others. Nothing here frees memory, so the lifetime of
/// the data behind the address is not governed by this wrapper.
/// </summary>
public class SWIGTYPE_p_BSTR {
  private HandleRef swigCPtr;

  /// <summary>
  /// The HandleRef owner is this instance. While a call that received the handle is running, the
  /// instance stays reachable even if the caller holds no other reference.
  /// </summary>
  internal SWIGTYPE_p_BSTR(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_BSTR() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Internal like the other getCPtr methods, so only code in this assembly can extract the raw
  /// address from the wrapper.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_BSTR obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Leaves the referenced variable unchanged. The static type of the variable stays exactly
  /// SWIGTYPE_p_BSTR after the call.
  /// </summary>
  public static void AutoUpcast(ref SWIGTYPE_p_BSTR dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds one native address with no members to inspect or change it; only getCPtr exposes it.
/// </summary>
public class SWIGTYPE_p_CBinary__ByteOrder {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_CBinary__ByteOrder(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_CBinary__ByteOrder() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null argument yields a fresh zero handle with no owner, so nothing is kept alive for that
  /// call.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_CBinary__ByteOrder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The empty body means calling this on a null reference is harmless and leaves it null.
  /// </summary>
  public static void AutoUpcast(ref SWIGTYPE_p_CBinary__ByteOrder dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same pattern again: an address fixed at construction, readable only from inside the assembly.
/// </summary>
public class SWIGTYPE_p_CMpeg4AudioStreamMuxConfig {
  private HandleRef swigCPtr;

  /// <summary>
  /// Two wrappers built from the same cPtr are separate objects with separate owners. Each one
  /// keeps only itself alive during calls.
  /// </summary>
  internal SWIGTYPE_p_CMpeg4AudioStreamMuxConfig(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_CMpeg4AudioStreamMuxConfig() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_CMpeg4AudioStreamMuxConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Does nothing to the argument. The variable passed by ref keeps its object.
  /// </summary>
  public static void AutoUpcast(ref SWIGTYPE_p_CMpeg4AudioStreamMuxConfig dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque carrier with the same four-part pattern of field, two constructors and accessor.
/// </summary>
public class SWIGTYPE_p_CMpegAudioFrame {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_CMpegAudioFrame(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_CMpegAudioFrame() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// The wrapper's handle reaches native code only through this accessor. Without it, the private
  /// field has no other reader.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_CMpegAudioFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_CMpegAudioFrame dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Declares no AutoUpcast, like the other wrappers whose class names end in float or unsigned_char.
/// </summary>
public class SWIGTYPE_p_double {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_double(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_double() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null maps to a zero handle, and otherwise the stored handle is returned as is.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_double obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Carries an address without reading or writing the values stored there, so any access to those
/// values happens in native code.
/// </summary>
public class SWIGTYPE_p_float {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_float(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_float() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Pairs with the internal constructor: what that constructor stored is exactly what this method
  /// returns.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_float obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds an address used as an opaque handle. The wrapper never calls through it or dereferences
/// it.
/// </summary>
public class SWIGTYPE_p_f_double_long_p_void__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_double_long_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_double_long_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A wrapper made by the protected constructor returns IntPtr.Zero here.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_double_long_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Empty, so the reference keeps its current object.
  /// </summary>
  public static void AutoUpcast(ref SWIGTYPE_p_f_double_long_p_void__void dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same layout. The long class name is used as it stands and has no effect on behaviour.
/// </summary>
public class SWIGTYPE_p_f_p_q_const__Obratia__Dib__CAudioConfiguration_p_q_const__Obratia__Dib__CAudioConfiguration__int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_q_const__Obratia__Dib__CAudioConfiguration_p_q_const__Obratia__Dib__CAudioConfiguration__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_q_const__Obratia__Dib__CAudioConfiguration_p_q_const__Obratia__Dib__CAudioConfiguration__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns the stored handle, or a zero handle when obj is null.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_q_const__Obratia__Dib__CAudioConfiguration_p_q_const__Obratia__Dib__CAudioConfiguration__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_q_const__Obratia__Dib__CAudioConfiguration_p_q_const__Obratia__Dib__CAudioConfiguration__int dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Another address carrier following the same pattern, with a fixed address and no release logic.
/// </summary>
public class SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfSyncPoint_p_q_const__Obratia__Dib__CBwfSyncPoint__int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfSyncPoint_p_q_const__Obratia__Dib__CBwfSyncPoint__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfSyncPoint_p_q_const__Obratia__Dib__CBwfSyncPoint__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// The owner inside the returned HandleRef is this wrapper, or null for a null argument.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfSyncPoint_p_q_const__Obratia__Dib__CBwfSyncPoint__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfSyncPoint_p_q_const__Obratia__Dib__CBwfSyncPoint__int dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds one address. Derived classes can start from the empty, zero-address state through the
/// protected constructor.
/// </summary>
public class SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfTrack_p_q_const__Obratia__Dib__CBwfTrack__int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfTrack_p_q_const__Obratia__Dib__CBwfTrack__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfTrack_p_q_const__Obratia__Dib__CBwfTrack__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfTrack_p_q_const__Obratia__Dib__CBwfTrack__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfTrack_p_q_const__Obratia__Dib__CBwfTrack__int dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same pattern. The address is set once and is only visible within the assembly.
/// </summary>
public class SWIGTYPE_p_f_p_q_const__Obratia__Dib__CVideoConfiguration_p_q_const__Obratia__Dib__CVideoConfiguration__int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_q_const__Obratia__Dib__CVideoConfiguration_p_q_const__Obratia__Dib__CVideoConfiguration__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_q_const__Obratia__Dib__CVideoConfiguration_p_q_const__Obratia__Dib__CVideoConfiguration__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code sees a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_q_const__Obratia__Dib__CVideoConfiguration_p_q_const__Obratia__Dib__CVideoConfiguration__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_q_const__Obratia__Dib__CVideoConfiguration_p_q_const__Obratia__Dib__CVideoConfiguration__int dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque carrier. No Dispose or finalizer is declared, so creating and discarding these wrappers
/// has no native side effects.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CAudioDecompressor_p_Obratia__Dib__CAudioDecompressor__long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CAudioDecompressor_p_Obratia__Dib__CAudioDecompressor__long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CAudioDecompressor_p_Obratia__Dib__CAudioDecompressor__long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns the handle so the wrapper stays alive for the length of a native call that uses it.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CAudioDecompressor_p_Obratia__Dib__CAudioDecompressor__long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CAudioDecompressor_p_Obratia__Dib__CAudioDecompressor__long dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same four-part structure as every other class in this namespace.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CInventoryCatalogEntry_p_Obratia__Dib__CInventoryCatalogEntry__long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CInventoryCatalogEntry_p_Obratia__Dib__CInventoryCatalogEntry__long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CInventoryCatalogEntry_p_Obratia__Dib__CInventoryCatalogEntry__long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CInventoryCatalogEntry_p_Obratia__Dib__CInventoryCatalogEntry__long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CInventoryCatalogEntry_p_Obratia__Dib__CInventoryCatalogEntry__long dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Carries an address only. Equality is by object reference, because no equality members are
/// declared.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CMediaFilter_p_Obratia__Dib__CMediaFilter__long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CMediaFilter_p_Obratia__Dib__CMediaFilter__long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CMediaFilter_p_Obratia__Dib__CMediaFilter__long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CMediaFilter_p_Obratia__Dib__CMediaFilter__long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CMediaFilter_p_Obratia__Dib__CMediaFilter__long dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps one address. Two wrappers around the same address compare unequal as objects.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CMpeg2ProgramAssociationSection_p_Obratia__Dib__CMpeg2ProgramAssociationSection__long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CMpeg2ProgramAssociationSection_p_Obratia__Dib__CMpeg2ProgramAssociationSection__long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CMpeg2ProgramAssociationSection_p_Obratia__Dib__CMpeg2ProgramAssociationSection__long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CMpeg2ProgramAssociationSection_p_Obratia__Dib__CMpeg2ProgramAssociationSection__long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CMpeg2ProgramAssociationSection_p_Obratia__Dib__CMpeg2ProgramAssociationSection__long dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same pattern, with the address kept for the wrapper's whole life.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcNalUnit_p_Obratia__Dib__CMpegAvcNalUnit__long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcNalUnit_p_Obratia__Dib__CMpegAvcNalUnit__long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcNalUnit_p_Obratia__Dib__CMpegAvcNalUnit__long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcNalUnit_p_Obratia__Dib__CMpegAvcNalUnit__long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcNalUnit_p_Obratia__Dib__CMpegAvcNalUnit__long dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Another opaque carrier with no members beyond the shared pattern.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcPictureParameterSet_p_Obratia__Dib__CMpegAvcPictureParameterSet__long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcPictureParameterSet_p_Obratia__Dib__CMpegAvcPictureParameterSet__long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcPictureParameterSet_p_Obratia__Dib__CMpegAvcPictureParameterSet__long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcPictureParameterSet_p_Obratia__Dib__CMpegAvcPictureParameterSet__long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcPictureParameterSet_p_Obratia__Dib__CMpegAvcPictureParameterSet__long dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds its address the same way. The protected constructor gives derived types a zero-address
/// start.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CMpegHevcNalUnit_p_Obratia__Dib__CMpegHevcNalUnit__long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CMpegHevcNalUnit_p_Obratia__Dib__CMpegHevcNalUnit__long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CMpegHevcNalUnit_p_Obratia__Dib__CMpegHevcNalUnit__long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CMpegHevcNalUnit_p_Obratia__Dib__CMpegHevcNalUnit__long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CMpegHevcNalUnit_p_Obratia__Dib__CMpegHevcNalUnit__long dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same pattern again. The address never changes after construction.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CMpegHevcPictureParameterSet_p_Obratia__Dib__CMpegHevcPictureParameterSet__long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_Obratia__Dib__CMpegHevcPictureParameterSet_p_Obratia__Dib__CMpegHevcPictureParameterSet__long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CMpegHevcPictureParameterSet_p_Obratia__Dib__CMpegHevcPictureParameterSet__long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CMpegHevcPictureParameterSet_p_Obratia__Dib__CMpegHevcPictureParameterSet__long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CMpegHevcPictureParameterSet_p_Obratia__Dib__CMpegHevcPictureParameterSet__long dibObject) {
  }
}

}
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Last wrapper in the namespace, following the same four-part pattern as the rest.
/// </summary>
public class SWIGTYPE_p_f_p_Obratia__Dib__CScte104Operation_p_Obratia__Dib__CScte104Operation__long {
  private HandleRef swigCPtr;

  /// <summary>
  /// Stores cPtr with this instance as owner. The boolean argument plays no part in the stored
  /// value.
  /// </summary>
  internal SWIGTYPE_p_f_p_Obratia__Dib__CScte104Operation_p_Obratia__Dib__CScte104Operation__long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_Obratia__Dib__CScte104Operation_p_Obratia__Dib__CScte104Operation__long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Maps a null argument to a zero handle and otherwise returns the stored handle unchanged.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_Obratia__Dib__CScte104Operation_p_Obratia__Dib__CScte104Operation__long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Empty body, so the variable passed by ref keeps both its object and its static type.
  /// </summary>
  public static void AutoUpcast(ref SWIGTYPE_p_f_p_Obratia__Dib__CScte104Operation_p_Obratia__Dib__CScte104Operation__long dibObject) {
  }
}

}
