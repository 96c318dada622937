/*
 * Wraps a native media object behind a managed class so callers can read and write typed
 * properties and query timing, codec, naming and container data. The object holds its native
 * pointer in swigCPtr and passes it to ModulePINVOKE entry points. When a native call returns a
 * pointer, the result is wrapped in a managed object that takes ownership, or is null when the
 * pointer is zero. After each native call, an exception queued in SWIGPendingException is
 * rethrown. The native object is deleted only by Dispose, and only while the ownership flag is
 * still set.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from CProperties and overrides some of its GetProperty and SetProperty overloads. The
/// base is built over the upcast pointer and this class keeps the original one, so both views refer
/// to the same native object.
/// </summary>
public class CPackageMedia : CProperties {
  /// <summary>
  /// Native pointer used for every instance call in this class. HandleRef keeps this managed object
  /// reachable for the length of each P/Invoke call, so the native object cannot be finalized in
  /// the middle of a call. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  
  /// <summary>
  /// The base receives the pointer converted by CPackageMedia_SWIGUpcast, while swigCPtr keeps the
  /// unconverted cPtr. cMemoryOwn is passed on to the base, and Dispose deletes the native object
  /// only while swigCMemOwn is true.
  /// </summary>
  public CPackageMedia(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageMedia_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument gives a zero handle, so native calls receive a null pointer instead of the
  /// managed code throwing NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CPackageMedia obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock makes concurrent Dispose calls on one instance run one at a time. swigCMemOwn is
  /// cleared before delete_CPackageMedia, so a second Dispose finds the handle already zero and
  /// skips the delete. The handle is zeroed even for non-owning wrappers. base.Dispose runs on
  /// every call so the base can release its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this wrapper was already disposed or never had a pointer, so only the
      // base cleanup remains.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageMedia(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Called after every CPackageMedia is built from a native pointer in this class. Here it has no
  /// body, so the reference passed in comes back unchanged.
  /// </summary>
  public static void AutoUpcast(ref CPackageMedia dibObject) {
  }

  /// <summary>
  /// Returns null for null input without touching native code. Otherwise Acquire runs before a
  /// second wrapper, with ownership set, is created over dibObject's interface pointer. When that
  /// new wrapper is disposed it calls delete_CPackageMedia on the shared native object.
  /// </summary>
  public static CPackageMedia Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CPackageMedia ret = new CPackageMedia(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// A new debug view is created by Module.DebugProperties.Create on every read. The value is typed
  /// as object.
  /// </summary>
  public object DebugProperties {
    get {
        return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Returns an owning CVariant wrapper, or null when the native lookup returns a zero pointer. The
  /// pending-exception check runs after the wrapper is created.
  /// </summary>
  public CVariant GetProperty(PropertyName name) {
    IntPtr cPtr = ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    // Native code cannot throw across the P/Invoke boundary, so errors are queued and rethrown
    // here as managed exceptions. The same check follows every native call in this class.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the PropertyName overload, except the key is passed as a CString handle; a null name
  /// becomes a zero handle.
  /// </summary>
  public CVariant GetProperty(CString name) {
    IntPtr cPtr = ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code writes an object pointer into a pointer-sized unmanaged slot. The finally block
  /// reads that slot, frees it and sets value on every path, including when the pending exception
  /// is thrown, which satisfies C#'s rule that out parameters are assigned. Example: if native code
  /// leaves the slot untouched, it still holds zero, so value is null while the Result is still
  /// returned.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariant value) {
    // The slot must be freed in finally. Otherwise each call would leak one pointer-sized block.
    IntPtr p_value = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef swig_p_value = new HandleRef(p_value, p_value);
    // Pre-writing zero is what makes "no object" read back as null instead of as whatever bytes
    // the allocation happened to contain.
    Marshal.WriteIntPtr(p_value, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), swig_p_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The slot is read before FreeHGlobal, because reading it after the free would touch
      // released memory.
      IntPtr cPtr = Marshal.ReadIntPtr(p_value);
      Marshal.FreeHGlobal(p_value);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CVariant(cPtr, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Overrides the CProperties version with the same slot-and-finally pattern, keyed by CString.
  /// </summary>
  public override Result GetProperty(CString name, out CVariant value) {
    IntPtr p_value = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef swig_p_value = new HandleRef(p_value, p_value);
    Marshal.WriteIntPtr(p_value, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_3(swigCPtr, CString.getCPtr(name), swig_p_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(p_value);
      Marshal.FreeHGlobal(p_value);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CVariant(cPtr, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Passes length and the raw data address straight through. No managed copy or bounds check
  /// happens here, so the caller controls the buffer's size and lifetime.
  /// </summary>
  public override Result GetProperty(PropertyName name, int length, System.IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Primitive results use P/Invoke out marshalling directly, so no unmanaged slot is allocated.
  /// The same holds for the numeric overloads below.
  /// </summary>
  public Result GetProperty(PropertyName name, out bool value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Signed 8-bit variant of the primitive getter.
  /// </summary>
  public Result GetProperty(PropertyName name, out sbyte value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unsigned 8-bit variant. Its entry-point suffix is _0_8, not the next number after _0_6.
  /// </summary>
  public Result GetProperty(PropertyName name, out byte value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out short value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out ushort value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out int value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_11(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out uint value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_12(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// 64-bit signed variant, using entry point _0_15.
  /// </summary>
  public Result GetProperty(PropertyName name, out long value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out ulong value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-precision variant. The value arrives exactly as native code wrote it.
  /// </summary>
  public Result GetProperty(PropertyName name, out float value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out double value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an opaque pointer-to-pointer wrapper rather than an out parameter, so native code writes
  /// through the caller's pointer and no managed wrapper is created. A null value becomes a zero
  /// handle.
  /// </summary>
  public Result GetProperty(PropertyName name, SWIGTYPE_p_p_void value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_p_void.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the slot pattern. A non-zero pointer becomes an owning CObjectSwigImpl wrapper, passed
  /// through its AutoUpcast.
  /// </summary>
  public Result GetProperty(PropertyName name, out CObjectSwigImpl value) {
    IntPtr p_value = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef swig_p_value = new HandleRef(p_value, p_value);
    Marshal.WriteIntPtr(p_value, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), swig_p_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(p_value);
      Marshal.FreeHGlobal(p_value);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CObjectSwigImpl(cPtr, true);
        CObjectSwigImpl.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Slot pattern yielding an owning CString, or null when native code writes nothing.
  /// </summary>
  public Result GetProperty(PropertyName name, out CString value) {
    IntPtr p_value = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef swig_p_value = new HandleRef(p_value, p_value);
    Marshal.WriteIntPtr(p_value, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), swig_p_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(p_value);
      Marshal.FreeHGlobal(p_value);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Slot pattern yielding an owning CByteArray, or null.
  /// </summary>
  public Result GetProperty(PropertyName name, out CByteArray value) {
    IntPtr p_value = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef swig_p_value = new HandleRef(p_value, p_value);
    Marshal.WriteIntPtr(p_value, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), swig_p_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(p_value);
      Marshal.FreeHGlobal(p_value);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CByteArray(cPtr, true);
        CByteArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Wraps the result as a base CProperties. AutoUpcast takes the reference by ref, so it can
  /// replace it with another wrapper.
  /// </summary>
  public Result GetProperty(PropertyName name, out CProperties value) {
    IntPtr p_value = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef swig_p_value = new HandleRef(p_value, p_value);
    Marshal.WriteIntPtr(p_value, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), swig_p_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(p_value);
      Marshal.FreeHGlobal(p_value);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CProperties(cPtr, true);
        CProperties.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Slot pattern yielding an owning CVariantArray, or null.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariantArray value) {
    IntPtr p_value = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef swig_p_value = new HandleRef(p_value, p_value);
    Marshal.WriteIntPtr(p_value, IntPtr.Zero);
    Result ret = null;
    try {
      ret = new Result(ModulePINVOKE.CPackageMedia_GetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), swig_p_value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(p_value);
      Marshal.FreeHGlobal(p_value);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CVariantArray(cPtr, true);
        CVariantArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Passes the variant's handle, or a zero handle for null. This method does not dispose or take
  /// ownership of value.
  /// </summary>
  public Result SetProperty(PropertyName name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the CProperties setter keyed by CString. Both arguments become zero handles when
  /// null.
  /// </summary>
  public override Result SetProperty(CString name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends length bytes at data to native code as is. No managed copy or check is made.
  /// </summary>
  public override Result SetProperty(PropertyName name, int length, System.IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, bool value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_3(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends a C# char. How it is converted depends on the ModulePINVOKE declaration.
  /// </summary>
  public Result SetProperty(PropertyName name, char value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, sbyte value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, byte value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, short value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_7(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ushort value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, int value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, uint value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// 64-bit signed setter, using entry point _0_13. The suffixes here also skip numbers.
  /// </summary>
  public Result SetProperty(PropertyName name, long value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_13(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ulong value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_14(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, float value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, double value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The IntPtr is passed through as a raw address with no wrapper or ownership.
  /// </summary>
  public Result SetProperty(PropertyName name, IntPtr value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The managed string is marshalled by the ModulePINVOKE declaration; no CString is created here.
  /// </summary>
  public Result SetProperty(PropertyName name, string value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends an opaque wide-character pointer wrapper through getCPtr, so null becomes a zero handle.
  /// </summary>
  public Result SetProperty(PropertyName name, SWIGTYPE_p_wchar_t value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_wchar_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses GetInterfaceCPtr rather than a static getCPtr because CObject is handled through its
  /// interface pointer. A null value becomes a zero handle.
  /// </summary>
  public Result SetProperty(PropertyName name, CObject value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), value == null ? new HandleRef(null, IntPtr.Zero) : value.GetInterfaceCPtr()), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends a CString handle, or a zero handle for null.
  /// </summary>
  public Result SetProperty(PropertyName name, CString value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends any CProperties, including derived wrappers, through its getCPtr handle.
  /// </summary>
  public Result SetProperty(PropertyName name, CProperties value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), CProperties.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CVariantArray value) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), CVariantArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call creates a new owning CPackage wrapper, or returns null when native code returns a
  /// zero pointer.
  /// </summary>
  public CPackage GetPackage() {
    IntPtr cPtr = ModulePINVOKE.CPackageMedia_GetPackage(swigCPtr);
    CPackage ret = (cPtr == IntPtr.Zero) ? null : new CPackage(cPtr, true);
    CPackage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning CMediaProperties wrapper, or null. This is the type that the static codec
  /// lookups below accept.
  /// </summary>
  public CMediaProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CPackageMedia_GetProperties(swigCPtr);
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, so a derived wrapper can replace this native query.
  /// </summary>
  public virtual long GetTimeScale() {
    long ret = ModulePINVOKE.CPackageMedia_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native duration as a double, unchanged.
  /// </summary>
  public double GetMediaDuration() {
    double ret = ModulePINVOKE.CPackageMedia_GetMediaDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual like GetTimeScale. The value comes straight from native code.
  /// </summary>
  public virtual long GetBitRate() {
    long ret = ModulePINVOKE.CPackageMedia_GetBitRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetPeakBitRate() {
    long ret = ModulePINVOKE.CPackageMedia_GetPeakBitRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the language as a single ushort. The overload below returns it as three signed bytes.
  /// </summary>
  public ushort GetLanguage() {
    ushort ret = ModulePINVOKE.CPackageMedia_GetLanguage__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three P/Invoke out parameters receive the language parts, and the Result reports the outcome.
  /// </summary>
  public Result GetLanguage(out sbyte a, out sbyte b, out sbyte c) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_GetLanguage__SWIG_1(swigCPtr, out a, out b, out c), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so no instance pointer is passed. A null properties becomes a zero handle, and a zero
  /// return becomes null.
  /// </summary>
  public static CString GetCodec(CMediaProperties properties) {
    IntPtr cPtr = ModulePINVOKE.CPackageMedia_GetCodec__SWIG_0(CMediaProperties.getCPtr(properties));
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup, with format passed through unchanged as an unsigned 32-bit value.
  /// </summary>
  public static CString GetCodec(CMediaProperties properties, uint format) {
    IntPtr cPtr = ModulePINVOKE.CPackageMedia_GetCodec__SWIG_1(CMediaProperties.getCPtr(properties), format);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static lookup returning an owning CString, or null.
  /// </summary>
  public static CString GetCodecAlternate(CMediaProperties properties) {
    IntPtr cPtr = ModulePINVOKE.CPackageMedia_GetCodecAlternate(CMediaProperties.getCPtr(properties));
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both strings go to native code, and the comparison happens there; no managed comparison is
  /// done.
  /// </summary>
  public static bool IsEquivalentCodec(string left, string right) {
    bool ret = ModulePINVOKE.CPackageMedia_IsEquivalentCodec(left, right);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning CString on each call, or null.
  /// </summary>
  public virtual CString GetName() {
    IntPtr cPtr = ModulePINVOKE.CPackageMedia_GetName(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Accepts a managed string marshalled by the P/Invoke declaration. The CString overload below
  /// passes a handle instead.
  /// </summary>
  public virtual Result SetName(string name) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetName__SWIG_0(swigCPtr, name), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetName(CString name) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetName__SWIG_1(swigCPtr, CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is a plain int from native code. Its meaning and range are set there.
  /// </summary>
  public int GetIndex() {
    int ret = ModulePINVOKE.CPackageMedia_GetIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the index natively with no managed range check.
  /// </summary>
  public void SetIndex(int index) {
    ModulePINVOKE.CPackageMedia_SetIndex(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning CString, or null, for the group.
  /// </summary>
  public virtual CString GetGroup() {
    IntPtr cPtr = ModulePINVOKE.CPackageMedia_GetGroup(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetGroup(string name) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetGroup__SWIG_0(swigCPtr, name), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetGroup(CString name) {
    Result ret = new Result(ModulePINVOKE.CPackageMedia_SetGroup__SWIG_1(swigCPtr, CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Getter paired with SetManifestInitialized. Both read and write the flag held by the native
  /// object.
  /// </summary>
  public bool GetManifestInitialized() {
    bool ret = ModulePINVOKE.CPackageMedia_GetManifestInitialized(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetManifestInitialized(bool value) {
    ModulePINVOKE.CPackageMedia_SetManifestInitialized(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The count from native code gives the range to use with GetContainer.
  /// </summary>
  public int GetContainerCount() {
    int ret = ModulePINVOKE.CPackageMedia_GetContainerCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed to native code without a managed bounds check. A zero pointer returns
  /// null, and each call creates a new owning wrapper.
  /// </summary>
  public CPackageContainer GetContainer(int index) {
    IntPtr cPtr = ModulePINVOKE.CPackageMedia_GetContainer(swigCPtr, index);
    CPackageContainer ret = (cPtr == IntPtr.Zero) ? null : new CPackageContainer(cPtr, true);
    CPackageContainer.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-blocking readiness query. WaitForMedia below is the blocking form.
  /// </summary>
  public virtual bool IsMediaReady() {
    bool ret = ModulePINVOKE.CPackageMedia_IsMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The call blocks inside native code for up to milliseconds, which are passed through unchanged.
  /// The returned bool is the native result.
  /// </summary>
  public virtual bool WaitForMedia(int milliseconds) {
    bool ret = ModulePINVOKE.CPackageMedia_WaitForMedia(swigCPtr, milliseconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
