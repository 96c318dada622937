/*
 * Wraps a native package metadata object so managed code can read and write its name, value,
 * language and typed properties through ModulePINVOKE entry points. The wrapper keeps its own
 * handle to the native object, and the base constructor receives an upcast handle for the shared
 * property and object layers. Most methods pass the handle to native code, wrap any returned
 * pointer in an owning managed object, and then rethrow any exception the native side left
 * pending. Getters that return object types hand native code an unmanaged pointer slot and wrap
 * whatever it wrote there. Dispose deletes the native object only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CPackageMetadata : IProperties, CObject {
  /// <summary>
  /// Holds this object's own native pointer. HandleRef keeps the wrapper reachable for the duration
  /// of each native call. It becomes a zero handle after disposal, so any later call passes a null
  /// pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer as converted by the native upcast routine, while swigCPtr keeps
  /// the unconverted one. The two may differ, so each layer must use only its own handle.
  /// cMemoryOwn decides whether Dispose issues the native delete.
  /// </summary>
  public CPackageMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so native calls receive a null pointer instead of
  /// failing on member access.
  /// </summary>
  public static HandleRef getCPtr(CPackageMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so concurrent disposals cannot both see a nonzero handle
  /// and delete twice. The ownership flag is cleared before the delete, and the handle is zeroed
  /// even when it is not owned, so a second Dispose skips this block. base.Dispose runs last, after
  /// this layer's handle is already cleared.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageMetadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Hidden from editor completion. Native code computes the CObject interface pointer from
  /// swigCPtr.Handle. The returned HandleRef wraps this instance so it stays reachable while
  /// callers use that pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CPackageMetadata_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Leaves the reference unchanged for this type. Upcast passes its new wrapper through it.
  /// </summary>
  public static void AutoUpcast(ref CPackageMetadata dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise Acquire runs on the source before a second wrapper is
  /// built over its interface pointer with ownership set. The new wrapper issues its own native
  /// delete on Dispose, independently of dibObject.
  /// </summary>
  public static CPackageMetadata Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CPackageMetadata dibResult = new CPackageMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibResult);
    return dibResult;
  }

  /// <summary>
  /// Builds a new debug view on every read through Module.DebugProperties.Create; nothing is cached
  /// on the wrapper.
  /// </summary>
  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }



  /// <summary>
  /// Creates a new native object and takes ownership of it. The chained constructor runs first, so
  /// the pending-exception check here reports a failure raised during native construction after the
  /// wrapper already holds the pointer.
  /// </summary>
  public CPackageMetadata() : this(ModulePINVOKE.new_CPackageMetadata(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// A zero pointer from native code becomes null. Any other result is wrapped with ownership, so
  /// disposing the returned CVariant deletes that native variant.
  /// </summary>
  public CVariant GetProperty(PropertyName name) {
    IntPtr cPtr = ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name));
    CVariant dibResult = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref dibResult);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Same lookup as the PropertyName overload, keyed by a CString and routed through a separate
  /// native entry point.
  /// </summary>
  public CVariant GetProperty(CString name) {
    IntPtr cPtr = ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name));
    CVariant dibResult = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref dibResult);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// The status comes back as the Result. The value travels through an 8-byte unmanaged slot, which
  /// holds a pointer on both 32- and 64-bit processes.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariant value) {
    IntPtr out_value = Marshal.AllocHGlobal(8);
    HandleRef dibOut_0 = new HandleRef(out_value, out_value);
    // The slot is zeroed before the call, so a native call that writes nothing reads back as zero
    // and yields value null.
    Marshal.WriteIntPtr(out_value, IntPtr.Zero);
    try {
      Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), dibOut_0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return dibResult;
    } finally {
      IntPtr ptr_value = Marshal.ReadIntPtr(out_value);
      Marshal.FreeHGlobal(out_value);
      if (ptr_value == IntPtr.Zero) {
        value = null;
      } else {
        // Wrapping with ownership means that disposing value deletes the native variant written
        // into the slot.
        value = new CVariant(ptr_value, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Overrides the base property member and follows the same zeroed-slot pattern as the
  /// PropertyName overload above, keyed by CString.
  /// </summary>
  public override Result GetProperty(CString name, out CVariant value) {
    IntPtr out_value = Marshal.AllocHGlobal(8);
    HandleRef dibOut_0 = new HandleRef(out_value, out_value);
    Marshal.WriteIntPtr(out_value, IntPtr.Zero);
    try {
      Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_3(swigCPtr, CString.getCPtr(name), dibOut_0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return dibResult;
    } finally {
      IntPtr ptr_value = Marshal.ReadIntPtr(out_value);
      Marshal.FreeHGlobal(out_value);
      if (ptr_value == IntPtr.Zero) {
        value = null;
      } else {
        value = new CVariant(ptr_value, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Passes length and data to native code unchanged. The caller allocates and frees the buffer;
  /// this wrapper creates no managed object for it.
  /// </summary>
  public override Result GetProperty(PropertyName name, int length, IntPtr data) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// For primitive types the marshaller fills the out value directly, so no unmanaged slot is
  /// needed. The Result reports the outcome, and value holds whatever native code wrote.
  /// </summary>
  public Result GetProperty(PropertyName name, out bool value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Each primitive overload calls its own native entry point, so the C# type of the out argument
  /// selects which native conversion runs.
  /// </summary>
  public Result GetProperty(PropertyName name, out sbyte value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result GetProperty(PropertyName name, out byte value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result GetProperty(PropertyName name, out short value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result GetProperty(PropertyName name, out ushort value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result GetProperty(PropertyName name, out int value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_11(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result GetProperty(PropertyName name, out uint value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_12(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// A caller who declares an int instead of a long reaches a different native entry point, and the
  /// Result may differ for the same property.
  /// </summary>
  public Result GetProperty(PropertyName name, out long value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result GetProperty(PropertyName name, out ulong value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Float and double go to separate entry points, so the out type selects the native conversion.
  /// </summary>
  public Result GetProperty(PropertyName name, out float value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result GetProperty(PropertyName name, out double value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Passes the raw address held by the pointer-to-pointer wrapper. Native code writes through it,
  /// and this wrapper does not track ownership of what is written there.
  /// </summary>
  public Result GetProperty(PropertyName name, SWIGTYPE_p_p_void value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_p_void.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// An object-typed result goes through the zeroed slot. A zero read back gives null; anything
  /// else becomes an owning CObjectSwigImpl.
  /// </summary>
  public Result GetProperty(PropertyName name, out CObjectSwigImpl value) {
    IntPtr out_value = Marshal.AllocHGlobal(8);
    HandleRef dibOut_0 = new HandleRef(out_value, out_value);
    Marshal.WriteIntPtr(out_value, IntPtr.Zero);
    try {
      Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), dibOut_0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return dibResult;
    } finally {
      IntPtr ptr_value = Marshal.ReadIntPtr(out_value);
      Marshal.FreeHGlobal(out_value);
      if (ptr_value == IntPtr.Zero) {
        value = null;
      } else {
        // Ownership is set, so the caller must dispose value to delete the native object written
        // into the slot.
        value = new CObjectSwigImpl(ptr_value, true);
        CObjectSwigImpl.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Same slot pattern for a string result: zero becomes null, anything else becomes an owning
  /// CString.
  /// </summary>
  public Result GetProperty(PropertyName name, out CString value) {
    IntPtr out_value = Marshal.AllocHGlobal(8);
    HandleRef dibOut_0 = new HandleRef(out_value, out_value);
    Marshal.WriteIntPtr(out_value, IntPtr.Zero);
    try {
      Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), dibOut_0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return dibResult;
    } finally {
      IntPtr ptr_value = Marshal.ReadIntPtr(out_value);
      Marshal.FreeHGlobal(out_value);
      if (ptr_value == IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(ptr_value, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Same slot pattern for a byte array result; the returned CByteArray owns the native array.
  /// </summary>
  public Result GetProperty(PropertyName name, out CByteArray value) {
    IntPtr out_value = Marshal.AllocHGlobal(8);
    HandleRef dibOut_0 = new HandleRef(out_value, out_value);
    Marshal.WriteIntPtr(out_value, IntPtr.Zero);
    try {
      Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), dibOut_0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return dibResult;
    } finally {
      IntPtr ptr_value = Marshal.ReadIntPtr(out_value);
      Marshal.FreeHGlobal(out_value);
      if (ptr_value == IntPtr.Zero) {
        value = null;
      } else {
        value = new CByteArray(ptr_value, true);
        CByteArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Same slot pattern for a nested property set; the returned CProperties owns its native object.
  /// </summary>
  public Result GetProperty(PropertyName name, out CProperties value) {
    IntPtr out_value = Marshal.AllocHGlobal(8);
    HandleRef dibOut_0 = new HandleRef(out_value, out_value);
    Marshal.WriteIntPtr(out_value, IntPtr.Zero);
    try {
      Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), dibOut_0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return dibResult;
    } finally {
      IntPtr ptr_value = Marshal.ReadIntPtr(out_value);
      Marshal.FreeHGlobal(out_value);
      if (ptr_value == IntPtr.Zero) {
        value = null;
      } else {
        value = new CProperties(ptr_value, true);
        CProperties.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Same slot pattern for an array of variants; the returned wrapper owns the native array.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariantArray value) {
    IntPtr out_value = Marshal.AllocHGlobal(8);
    HandleRef dibOut_0 = new HandleRef(out_value, out_value);
    Marshal.WriteIntPtr(out_value, IntPtr.Zero);
    try {
      Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), dibOut_0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return dibResult;
    } finally {
      IntPtr ptr_value = Marshal.ReadIntPtr(out_value);
      Marshal.FreeHGlobal(out_value);
      if (ptr_value == IntPtr.Zero) {
        value = null;
      } else {
        value = new CVariantArray(ptr_value, true);
        CVariantArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// A rejected value comes back in the Result rather than as an exception; only a pending native
  /// exception becomes a managed throw. CVariant.getCPtr turns a null value into a zero handle.
  /// </summary>
  public Result SetProperty(PropertyName name, CVariant value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Overrides the base setter; the name is passed as a CString handle, which is zero when name is
  /// null.
  /// </summary>
  public override Result SetProperty(CString name, CVariant value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Passes length and the raw data pointer through unchanged. The caller keeps ownership of the
  /// buffer after the call.
  /// </summary>
  public override Result SetProperty(PropertyName name, int length, IntPtr data) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Each primitive setter uses its own native entry point, so the argument's C# type selects the
  /// stored representation. For example, passing 1 as int and 1 as long reaches two different entry
  /// points.
  /// </summary>
  public Result SetProperty(PropertyName name, bool value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_3(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Char uses a different entry point from sbyte and byte, so a character literal and a small
  /// number are passed through different routes.
  /// </summary>
  public Result SetProperty(PropertyName name, char value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetProperty(PropertyName name, sbyte value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetProperty(PropertyName name, byte value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetProperty(PropertyName name, short value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_7(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetProperty(PropertyName name, ushort value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetProperty(PropertyName name, int value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetProperty(PropertyName name, uint value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetProperty(PropertyName name, long value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_13(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetProperty(PropertyName name, ulong value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_14(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetProperty(PropertyName name, float value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetProperty(PropertyName name, double value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// The IntPtr is passed as a raw pointer value; this wrapper neither reads nor frees what it
  /// points to.
  /// </summary>
  public Result SetProperty(PropertyName name, IntPtr value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// The managed string is marshalled by the interop layer for the duration of the call only.
  /// </summary>
  public Result SetProperty(PropertyName name, string value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetProperty(PropertyName name, SWIGTYPE_p_wchar_t value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_wchar_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// A null value becomes a zero handle. Otherwise the pointer comes from GetInterfaceCPtr, so any
  /// CObject implementation can be stored, not only this type.
  /// </summary>
  public Result SetProperty(PropertyName name, CObject value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), (value == null) ? new HandleRef(null, IntPtr.Zero) : value.GetInterfaceCPtr()), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// CString.getCPtr supplies a zero handle for a null value; the wrapper keeps its own ownership
  /// after the call.
  /// </summary>
  public Result SetProperty(PropertyName name, CString value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetProperty(PropertyName name, CByteArray value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Stores a nested property set by passing its handle; value stays owned by its own wrapper on
  /// the managed side.
  /// </summary>
  public Result SetProperty(PropertyName name, CProperties value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), CProperties.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetProperty(PropertyName name, CVariantArray value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), CVariantArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }


  /// <summary>
  /// A zero pointer becomes null; otherwise the caller receives an owning CString.
  /// </summary>
  public CString GetName() {
    IntPtr cPtr = ModulePINVOKE.CPackageMetadata_GetName(swigCPtr);
    CString dibResult = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibResult);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// The string overload lets the marshaller convert the text; the CString overload passes an
  /// existing native string handle instead.
  /// </summary>
  public Result SetName(string name) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetName__SWIG_0(swigCPtr, name), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetName(CString name) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetName__SWIG_1(swigCPtr, CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// A zero pointer becomes null; otherwise the returned CVariant owns the native value.
  /// </summary>
  public CVariant GetValue() {
    IntPtr cPtr = ModulePINVOKE.CPackageMetadata_GetValue(swigCPtr);
    CVariant dibResult = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref dibResult);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Three setter overloads take a variant, a managed string or a native string, and each calls its
  /// own entry point.
  /// </summary>
  public Result SetValue(CVariant value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetValue__SWIG_0(swigCPtr, CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetValue(string value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetValue__SWIG_1(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetValue(CString value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetValue__SWIG_2(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Returns the language directly as a ushort from native code, with no Result status; a native
  /// failure surfaces only as a pending exception.
  /// </summary>
  public ushort GetLanguage() {
    ushort dibResult = ModulePINVOKE.CPackageMetadata_GetLanguage__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public Result SetLanguage(ushort value) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetLanguage__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Reads the three parts through a separate entry point; they are not derived here from the
  /// ushort overload.
  /// </summary>
  public Result GetLanguage(out sbyte a, out sbyte b, out sbyte c) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_GetLanguage__SWIG_1(swigCPtr, out a, out b, out c), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// The three chars are passed to native code as given; no conversion or validation happens in
  /// this wrapper.
  /// </summary>
  public Result SetLanguage(char a, char b, char c) {
    Result dibResult = new Result(ModulePINVOKE.CPackageMetadata_SetLanguage__SWIG_1(swigCPtr, a, b, c), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Returns the native type identifier. IsType below asks native code to test a given identifier
  /// against this object.
  /// </summary>
  public uint GetCObjectType() {
    uint dibResult = ModulePINVOKE.CPackageMetadata_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  public virtual bool IsType(uint type) {
    bool dibResult = ModulePINVOKE.CPackageMetadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Declared virtual rather than override, so a call through an object reference reaches
  /// Object.GetHashCode, not this native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int dibResult = ModulePINVOKE.CPackageMetadata_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Returns a CString rather than a string, so object.ToString is not replaced; a zero pointer
  /// becomes null.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CPackageMetadata_ToString(swigCPtr);
    CString dibResult = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibResult);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

  /// <summary>
  /// Calls straight into the native object. Upcast calls Acquire before it creates a second owning
  /// wrapper over the same object.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CPackageMetadata_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calls straight into the native object; this wrapper's handle and ownership flag are left
  /// unchanged.
  /// </summary>
  public void Release() {
    ModulePINVOKE.CPackageMetadata_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the count reported by native code, useful when checking that Acquire and Release calls
  /// are balanced.
  /// </summary>
  public int GetReferences() {
    int dibResult = ModulePINVOKE.CPackageMetadata_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibResult;
  }

}

}
