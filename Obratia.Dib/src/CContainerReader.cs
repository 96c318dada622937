/*
 * Wraps a native container reader in a managed class. Each instance holds a HandleRef to the
 * native object, and each member forwards to a matching ModulePINVOKE entry point, passing getCPtr
 * handles for its arguments. Native results come back as raw pointers. These are wrapped in owning
 * managed objects, or become null when the pointer is zero. Object-typed out-parameters travel
 * through a pointer-sized slot of unmanaged memory that is read and freed in a finally block.
 * After each native call the pending-exception store is checked, and any recorded error is
 * rethrown; static factories and stream helpers need no reader instance.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The base class receives the pointer converted by CContainerReader_SWIGUpcast, while this class
/// keeps the unconverted pointer in swigCPtr. Every instance call declared in this class uses
/// swigCPtr, so the two levels each hold their own handle to the same native object and release
/// them separately in Dispose.
/// </summary>
public class CContainerReader : CContainer {
  /// <summary>
  /// HandleRef roots this wrapper for the length of each P/Invoke call, so the wrapper cannot be
  /// collected while native code is still using the pointer. Dispose resets it to a zero handle, so
  /// instance members must not be called after disposal.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn set to true makes this wrapper responsible for deleting the native object in
  /// Dispose; pass false for a borrowed pointer. The same flag goes to the base class together with
  /// the converted pointer. Every factory and out-parameter path in this class passes true.
  /// </summary>
  public CContainerReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CContainerReader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native code receives a null pointer instead of this method
  /// throwing. For a disposed object the stored handle is already zero, and the result is the same.
  /// </summary>
  public static HandleRef getCPtr(CContainerReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two threads disposing at once issue
  /// delete_CContainerReader at most once. The ownership flag is cleared before the delete and the
  /// handle is zeroed afterwards. A repeated call therefore finds a zero handle, skips deletion and
  /// still reaches base.Dispose. A wrapper that never owned its pointer only drops the handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerReader(swigCPtr);
        }
        // Zeroed whether or not the memory was owned, so getCPtr and later instance calls both see
        // the disposed state.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached on every call, including repeated ones, so the base class can release the
      // converted handle it holds independently of this level.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CContainerReader dibObject) {
  }

  /// <summary>
  /// Hides the base Upcast and wraps the interface pointer of any CObject as a CContainerReader
  /// without checking its type. Callers must pass an object whose interface pointer refers to a
  /// container reader. Null in gives null out, and the returned wrapper owns its pointer.
  /// </summary>
  public new static CContainerReader Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // Hold a reference on dibObject for as long as the result is in use.
    dibObject.Acquire();

    // GetInterfaceCPtr is used rather than a getCPtr helper, so any CObject implementation can be
    // passed. The true flag means disposing the result will call delete_CContainerReader on that
    // pointer.
    CContainerReader result = new CContainerReader(((dibObject).GetInterfaceCPtr()).Handle, true /* interface cast own */);

    CContainerReader.AutoUpcast(ref result);
    return result;
  }

  /// <summary>
  /// Calls Module.DebugProperties.Create on every read and caches nothing, so each access builds a
  /// new object from the current reader.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Returns an owning CContainerContext for the file, or null when the native entry point yields a
  /// zero pointer. The result can be passed to the Create overloads that take a context.
  /// </summary>
  public static CContainerContext CreateContext(CString file) {
    IntPtr cPtr = ModulePINVOKE.CContainerReader_CreateContext(CString.getCPtr(file));
    CContainerContext ret = (cPtr == IntPtr.Zero) ? null : new CContainerContext(cPtr, true);
    CContainerContext.AutoUpcast(ref ret);
    // Native errors are recorded instead of being thrown across the boundary. The record is
    // checked here, after the wrapper is built, and rethrown as a managed exception, so the caller
    // never sees the wrapper. Every call in this class follows the same order: call, wrap, check,
    // return.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each Create overload maps to its own native entry point. Each returns null rather than
  /// throwing when that entry point yields a zero pointer, so callers must test the result before
  /// use.
  /// </summary>
  public static CContainerReader Create(CString file) {
    IntPtr cPtr = ModulePINVOKE.CContainerReader_Create__SWIG_0(CString.getCPtr(file));
    CContainerReader ret = (cPtr == IntPtr.Zero) ? null : new CContainerReader(cPtr, true);
    CContainerReader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the managed string straight to the native entry point, so the caller does not have to
  /// build a CString first. Null handling and failure behave as in the other Create overloads.
  /// </summary>
  public static CContainerReader Create(string file) {
    IntPtr cPtr = ModulePINVOKE.CContainerReader_Create__SWIG_1(file);
    CContainerReader ret = (cPtr == IntPtr.Zero) ? null : new CContainerReader(cPtr, true);
    CContainerReader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the location as two separate CString arguments, path and name, and hands both to one
  /// native entry point. Either may be null, in which case CString.getCPtr supplies whatever handle
  /// it produces for null.
  /// </summary>
  public static CContainerReader Create(CString path, CString name) {
    IntPtr cPtr = ModulePINVOKE.CContainerReader_Create__SWIG_2(CString.getCPtr(path), CString.getCPtr(name));
    CContainerReader ret = (cPtr == IntPtr.Zero) ? null : new CContainerReader(cPtr, true);
    CContainerReader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The callback wrapper is passed by handle, and context is forwarded untouched as a raw IntPtr.
  /// Neither is stored by this wrapper, so keeping them valid for as long as native code may use
  /// them is the caller's job.
  /// </summary>
  public static CContainerReader Create(CString file, SWIGTYPE_p_f_p_Void_p_Obratia__Dib__CString__Obratia__Dib__Result callback, IntPtr context) {
    IntPtr cPtr = ModulePINVOKE.CContainerReader_Create__SWIG_3(CString.getCPtr(file), SWIGTYPE_p_f_p_Void_p_Obratia__Dib__CString__Obratia__Dib__Result.getCPtr(callback), context);
    CContainerReader ret = (cPtr == IntPtr.Zero) ? null : new CContainerReader(cPtr, true);
    CContainerReader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// format is forwarded unchanged as an unsigned integer. Apart from the extra argument, this
  /// overload behaves like Create(CString).
  /// </summary>
  public static CContainerReader Create(CString file, uint format) {
    IntPtr cPtr = ModulePINVOKE.CContainerReader_Create__SWIG_4(CString.getCPtr(file), format);
    CContainerReader ret = (cPtr == IntPtr.Zero) ? null : new CContainerReader(cPtr, true);
    CContainerReader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Opens a reader from an existing context, for example one returned by CreateContext. The
  /// context stays owned by its own wrapper; the reader gets only its handle.
  /// </summary>
  public static CContainerReader Create(CContainerContext context) {
    IntPtr cPtr = ModulePINVOKE.CContainerReader_Create__SWIG_5(CContainerContext.getCPtr(context));
    CContainerReader ret = (cPtr == IntPtr.Zero) ? null : new CContainerReader(cPtr, true);
    CContainerReader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Combines a context with an explicit format value, both forwarded unchanged to a dedicated
  /// native entry point.
  /// </summary>
  public static CContainerReader Create(CContainerContext context, uint format) {
    IntPtr cPtr = ModulePINVOKE.CContainerReader_Create__SWIG_6(CContainerContext.getCPtr(context), format);
    CContainerReader ret = (cPtr == IntPtr.Zero) ? null : new CContainerReader(cPtr, true);
    CContainerReader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the property as an owning CVariant, or null when the native call yields no pointer.
  /// Unlike the Result-returning overloads, failure shows up only as null or as an exception.
  /// </summary>
  public CVariant GetProperty(PropertyName name) {
    IntPtr cPtr = ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the PropertyName form, but the key is given as a CString name.
  /// </summary>
  public CVariant GetProperty(CString name) {
    IntPtr cPtr = ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native side writes a pointer into an 8-byte unmanaged slot, which holds a pointer in both
  /// 32-bit and 64-bit processes. The slot is zeroed first, so if nothing is written the later read
  /// yields zero and value becomes null.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariant value) {
    IntPtr valuePtr = Marshal.AllocHGlobal(8);
    HandleRef valueRef = new HandleRef(valuePtr, valuePtr);
    Marshal.WriteIntPtr(valuePtr, IntPtr.Zero);
    // The finally block runs even when a pending exception is thrown. So the slot is always freed,
    // the out parameter is always assigned, and any object written before the failure is still
    // wrapped and owned.
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), valueRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      // Read before FreeHGlobal because the slot's memory is no longer valid once it has been
      // freed.
      IntPtr cPtr = Marshal.ReadIntPtr(valuePtr);
      Marshal.FreeHGlobal(valuePtr);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        // true hands ownership of the returned native object to the new managed wrapper, which
        // deletes it on Dispose.
        value = new CVariant(cPtr, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Overrides the base-class member, so a call made through a CContainer reference reaches the
  /// reader-specific native entry point. It uses the same zeroed-slot and finally pattern as the
  /// overload above.
  /// </summary>
  public override Result GetProperty(CString name, out CVariant value) {
    IntPtr valuePtr = Marshal.AllocHGlobal(8);
    HandleRef valueRef = new HandleRef(valuePtr, valuePtr);
    Marshal.WriteIntPtr(valuePtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_3(swigCPtr, CString.getCPtr(name), valueRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(valuePtr);
      Marshal.FreeHGlobal(valuePtr);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CVariant(cPtr, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// data must point to at least length bytes of memory that the caller owns. Nothing here checks
  /// the size or keeps the buffer, and the outcome is reported only through the Result.
  /// </summary>
  public override Result GetProperty(PropertyName name, int length, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Primitive out-parameters are marshalled directly by the P/Invoke layer, so no unmanaged slot
  /// or finally block is needed, unlike the object-typed overloads.
  /// </summary>
  public Result GetProperty(PropertyName name, out bool value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Signed 8-bit form. Like the other primitive overloads, the value is whatever native code
  /// leaves in the out parameter, and the Result says whether the read succeeded.
  /// </summary>
  public Result GetProperty(PropertyName name, out sbyte value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out byte value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out short value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out ushort value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out int value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_11(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out uint value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_12(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Signed 64-bit form. The value crosses the boundary without any narrowing on the managed side.
  /// </summary>
  public Result GetProperty(PropertyName name, out long value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out ulong value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single- and double-precision forms follow the same direct out-parameter marshalling as the
  /// integer overloads.
  /// </summary>
  public Result GetProperty(PropertyName name, out float value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out double value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller supplies the pointer-to-pointer wrapper and reads the result through it afterwards.
  /// This method takes no ownership of whatever native code writes there.
  /// </summary>
  public Result GetProperty(PropertyName name, SWIGTYPE_p_p_void value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_p_void.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the slot pattern. The written pointer is wrapped as an owning CObjectSwigImpl, and
  /// value becomes null when nothing was written.
  /// </summary>
  public Result GetProperty(PropertyName name, out CObjectSwigImpl value) {
    IntPtr valuePtr = Marshal.AllocHGlobal(8);
    HandleRef valueRef = new HandleRef(valuePtr, valuePtr);
    Marshal.WriteIntPtr(valuePtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), valueRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(valuePtr);
      Marshal.FreeHGlobal(valuePtr);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CObjectSwigImpl(cPtr, true);
        CObjectSwigImpl.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Slot pattern again. A non-zero result becomes an owning CString that the caller should dispose
  /// when done.
  /// </summary>
  public Result GetProperty(PropertyName name, out CString value) {
    IntPtr valuePtr = Marshal.AllocHGlobal(8);
    HandleRef valueRef = new HandleRef(valuePtr, valuePtr);
    Marshal.WriteIntPtr(valuePtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), valueRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(valuePtr);
      Marshal.FreeHGlobal(valuePtr);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(cPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Slot pattern for byte arrays. The returned CByteArray owns its native buffer.
  /// </summary>
  public Result GetProperty(PropertyName name, out CByteArray value) {
    IntPtr valuePtr = Marshal.AllocHGlobal(8);
    HandleRef valueRef = new HandleRef(valuePtr, valuePtr);
    Marshal.WriteIntPtr(valuePtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), valueRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(valuePtr);
      Marshal.FreeHGlobal(valuePtr);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CByteArray(cPtr, true);
        CByteArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Slot pattern for nested property sets, returned as an owning CProperties or null.
  /// </summary>
  public Result GetProperty(PropertyName name, out CProperties value) {
    IntPtr valuePtr = Marshal.AllocHGlobal(8);
    HandleRef valueRef = new HandleRef(valuePtr, valuePtr);
    Marshal.WriteIntPtr(valuePtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), valueRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(valuePtr);
      Marshal.FreeHGlobal(valuePtr);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CProperties(cPtr, true);
        CProperties.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Slot pattern for arrays of variants, returned as an owning CVariantArray or null.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariantArray value) {
    IntPtr valuePtr = Marshal.AllocHGlobal(8);
    HandleRef valueRef = new HandleRef(valuePtr, valuePtr);
    Marshal.WriteIntPtr(valuePtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_GetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), valueRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(valuePtr);
      Marshal.FreeHGlobal(valuePtr);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CVariantArray(cPtr, true);
        CVariantArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// value is passed by handle only; this wrapper keeps no reference to it after the call returns.
  /// </summary>
  public Result SetProperty(PropertyName name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base-class member so a CContainer reference reaches the reader's own setter for
  /// CString-named properties.
  /// </summary>
  public override Result SetProperty(CString name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads length bytes from the caller's buffer at data. The buffer has to stay valid for the
  /// whole call, and its size is not checked here.
  /// </summary>
  public override Result SetProperty(PropertyName name, int length, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Primitive setters pass the value by copy, so nothing needs to stay alive after the call.
  /// </summary>
  public Result SetProperty(PropertyName name, bool value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_3(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, char value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, sbyte value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, byte value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, short value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_7(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ushort value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// 32-bit signed form; the wider 64-bit and floating-point forms below follow the same by-value
  /// pattern.
  /// </summary>
  public Result SetProperty(PropertyName name, int value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, uint value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, long value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_13(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ulong value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_14(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, float value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, double value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The raw pointer is forwarded as given. Whatever it points to stays the caller's
  /// responsibility.
  /// </summary>
  public Result SetProperty(PropertyName name, IntPtr value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the managed string directly to native code, with no CString wrapper built on the
  /// managed side.
  /// </summary>
  public Result SetProperty(PropertyName name, string value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a wrapped native wide-character pointer, which is forwarded through its getCPtr handle.
  /// </summary>
  public Result SetProperty(PropertyName name, SWIGTYPE_p_wchar_t value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_wchar_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null is mapped here to a zero handle because GetInterfaceCPtr cannot be called on null.
  /// Otherwise the interface pointer is used, so any CObject implementation is accepted.
  /// </summary>
  public Result SetProperty(PropertyName name, CObject value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), (value == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : value.GetInterfaceCPtr()), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CString, CByteArray, CProperties and CVariantArray values go through their own getCPtr helpers
  /// and are not retained by this wrapper.
  /// </summary>
  public Result SetProperty(PropertyName name, CString value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CProperties value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), CProperties.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CVariantArray value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), CVariantArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the CContainerReader type is first initialized, and fixed for
  /// the rest of the process after that.
  /// </summary>
  public static readonly int Context = ModulePINVOKE.CContainerReader_Context_get();

  /// <summary>
  /// Returns the raw int from native code. There is no Result here, so a failure can appear only as
  /// an exception.
  /// </summary>
  public int GetReadTimeout() {
    int ret = ModulePINVOKE.CContainerReader_GetReadTimeout(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The timeout is forwarded unchanged, and acceptance or rejection is reported through the
  /// returned Result.
  /// </summary>
  public Result SetReadTimeout(int value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetReadTimeout(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the current margin as a plain int, with no Result wrapper.
  /// </summary>
  public int GetReadMargin() {
    int ret = ModulePINVOKE.CContainerReader_GetReadMargin(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the margin unchanged and reports the outcome through the returned Result.
  /// </summary>
  public Result SetReadMargin(int value) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_SetReadMargin(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int as is instead of a Result. It is virtual, so a subclass can replace it;
  /// this implementation always forwards to native code.
  /// </summary>
  public virtual int Validate(CStream stream) {
    int ret = ModulePINVOKE.CContainerReader_Validate(swigCPtr, CStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the position as a double without any range check on the managed side.
  /// </summary>
  public virtual Result AdvanceIndex(double position) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_AdvanceIndex(swigCPtr, position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index is passed without a range check. If native code writes a sample, it becomes an owning
  /// CVideoSample. Otherwise sample is null, even when an exception follows.
  /// </summary>
  public virtual Result ReadVideoSample(int index, out CVideoSample sample) {
    IntPtr samplePtr = Marshal.AllocHGlobal(8);
    HandleRef sampleRef = new HandleRef(samplePtr, samplePtr);
    Marshal.WriteIntPtr(samplePtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ReadVideoSample(swigCPtr, index, sampleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(samplePtr);
      Marshal.FreeHGlobal(samplePtr);
      if (cPtr == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CVideoSample(cPtr, true);
        CVideoSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Writes into a sample the caller already holds, so no new managed wrapper is created, unlike
  /// ReadVideoSample.
  /// </summary>
  public Result ReadVideoData(int index, CVideoSample sample) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_ReadVideoData__SWIG_0(swigCPtr, index, CVideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills metadata into an existing sample rather than returning a new one.
  /// </summary>
  public Result ReadVideoMetadata(int index, CVideoSample sample) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_ReadVideoMetadata__SWIG_0(swigCPtr, index, CVideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning CDataReference through the zeroed-slot pattern. container is passed by
  /// handle only.
  /// </summary>
  public virtual Result ReadVideoData(int index, CContainerDataReference container, out CDataReference memory) {
    IntPtr memoryPtr = Marshal.AllocHGlobal(8);
    HandleRef memoryRef = new HandleRef(memoryPtr, memoryPtr);
    Marshal.WriteIntPtr(memoryPtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ReadVideoData__SWIG_1(swigCPtr, index, CContainerDataReference.getCPtr(container), memoryRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(memoryPtr);
      Marshal.FreeHGlobal(memoryPtr);
      if (cPtr == IntPtr.Zero) {
        memory = null;
      } else {
        memory = new CDataReference(cPtr, true);
        CDataReference.AutoUpcast(ref memory);
      }
    }
  }

  /// <summary>
  /// Returns an owning CStreamDataReference through the slot, or null when native code writes
  /// nothing.
  /// </summary>
  public virtual Result ResolveVideoData(int index, CContainerDataReference container, out CStreamDataReference stream) {
    IntPtr streamPtr = Marshal.AllocHGlobal(8);
    HandleRef streamRef = new HandleRef(streamPtr, streamPtr);
    Marshal.WriteIntPtr(streamPtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ResolveVideoData(swigCPtr, index, CContainerDataReference.getCPtr(container), streamRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(streamPtr);
      Marshal.FreeHGlobal(streamPtr);
      if (cPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStreamDataReference(cPtr, true);
        CStreamDataReference.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// type is forwarded as an unsigned integer. The resulting metadata arrives as an owning
  /// CMemoryDataReference, or null when nothing is written.
  /// </summary>
  public virtual Result ReadVideoMetadata(int index, uint type, CContainerDataReference container, out CMemoryDataReference memory) {
    IntPtr memoryPtr = Marshal.AllocHGlobal(8);
    HandleRef memoryRef = new HandleRef(memoryPtr, memoryPtr);
    Marshal.WriteIntPtr(memoryPtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ReadVideoMetadata__SWIG_1(swigCPtr, index, type, CContainerDataReference.getCPtr(container), memoryRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(memoryPtr);
      Marshal.FreeHGlobal(memoryPtr);
      if (cPtr == IntPtr.Zero) {
        memory = null;
      } else {
        memory = new CMemoryDataReference(cPtr, true);
        CMemoryDataReference.AutoUpcast(ref memory);
      }
    }
  }

  /// <summary>
  /// Audio counterpart of ReadVideoSample, with the same slot handling and ownership of the
  /// returned sample.
  /// </summary>
  public virtual Result ReadAudioSample(int index, out CAudioSample sample) {
    IntPtr samplePtr = Marshal.AllocHGlobal(8);
    HandleRef sampleRef = new HandleRef(samplePtr, samplePtr);
    Marshal.WriteIntPtr(samplePtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ReadAudioSample(swigCPtr, index, sampleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(samplePtr);
      Marshal.FreeHGlobal(samplePtr);
      if (cPtr == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CAudioSample(cPtr, true);
        CAudioSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Fills the caller's existing audio sample in place and returns only a Result.
  /// </summary>
  public Result ReadAudioData(int index, CAudioSample sample) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_ReadAudioData__SWIG_0(swigCPtr, index, CAudioSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills metadata into the caller's existing audio sample.
  /// </summary>
  public Result ReadAudioMetadata(int index, CAudioSample sample) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_ReadAudioMetadata__SWIG_0(swigCPtr, index, CAudioSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Audio counterpart of the container-based ReadVideoData, returning an owning CDataReference or
  /// null.
  /// </summary>
  public virtual Result ReadAudioData(int index, CContainerDataReference container, out CDataReference data) {
    IntPtr dataPtr = Marshal.AllocHGlobal(8);
    HandleRef dataRef = new HandleRef(dataPtr, dataPtr);
    Marshal.WriteIntPtr(dataPtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ReadAudioData__SWIG_1(swigCPtr, index, CContainerDataReference.getCPtr(container), dataRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(dataPtr);
      Marshal.FreeHGlobal(dataPtr);
      if (cPtr == IntPtr.Zero) {
        data = null;
      } else {
        data = new CDataReference(cPtr, true);
        CDataReference.AutoUpcast(ref data);
      }
    }
  }

  /// <summary>
  /// Same slot pattern, yielding a CStreamDataReference for the audio entry at index.
  /// </summary>
  public virtual Result ResolveAudioData(int index, CContainerDataReference container, out CStreamDataReference stream) {
    IntPtr streamPtr = Marshal.AllocHGlobal(8);
    HandleRef streamRef = new HandleRef(streamPtr, streamPtr);
    Marshal.WriteIntPtr(streamPtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ResolveAudioData(swigCPtr, index, CContainerDataReference.getCPtr(container), streamRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(streamPtr);
      Marshal.FreeHGlobal(streamPtr);
      if (cPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStreamDataReference(cPtr, true);
        CStreamDataReference.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// type and container are forwarded unchanged, and the result is wrapped as an owning
  /// CMemoryDataReference.
  /// </summary>
  public virtual Result ReadAudioMetadata(int index, uint type, CContainerDataReference container, out CMemoryDataReference memory) {
    IntPtr memoryPtr = Marshal.AllocHGlobal(8);
    HandleRef memoryRef = new HandleRef(memoryPtr, memoryPtr);
    Marshal.WriteIntPtr(memoryPtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ReadAudioMetadata__SWIG_1(swigCPtr, index, type, CContainerDataReference.getCPtr(container), memoryRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(memoryPtr);
      Marshal.FreeHGlobal(memoryPtr);
      if (cPtr == IntPtr.Zero) {
        memory = null;
      } else {
        memory = new CMemoryDataReference(cPtr, true);
        CMemoryDataReference.AutoUpcast(ref memory);
      }
    }
  }

  /// <summary>
  /// Subtitle counterpart of ReadVideoSample. The new sample, if any, is owned by its wrapper.
  /// </summary>
  public virtual Result ReadSubtitleSample(int index, out CSubtitleSample sample) {
    IntPtr samplePtr = Marshal.AllocHGlobal(8);
    HandleRef sampleRef = new HandleRef(samplePtr, samplePtr);
    Marshal.WriteIntPtr(samplePtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ReadSubtitleSample(swigCPtr, index, sampleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(samplePtr);
      Marshal.FreeHGlobal(samplePtr);
      if (cPtr == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CSubtitleSample(cPtr, true);
        CSubtitleSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Writes subtitle data into a sample the caller already holds.
  /// </summary>
  public Result ReadSubtitleData(int index, CSubtitleSample sample) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_ReadSubtitleData__SWIG_0(swigCPtr, index, CSubtitleSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes subtitle metadata into a sample the caller already holds.
  /// </summary>
  public Result ReadSubtitleMetadata(int index, CSubtitleSample sample) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_ReadSubtitleMetadata__SWIG_0(swigCPtr, index, CSubtitleSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the subtitle data reference through the zeroed slot, so it is null when nothing is
  /// written.
  /// </summary>
  public virtual Result ReadSubtitleData(int index, CContainerDataReference container, out CDataReference memory) {
    IntPtr memoryPtr = Marshal.AllocHGlobal(8);
    HandleRef memoryRef = new HandleRef(memoryPtr, memoryPtr);
    Marshal.WriteIntPtr(memoryPtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ReadSubtitleData__SWIG_1(swigCPtr, index, CContainerDataReference.getCPtr(container), memoryRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(memoryPtr);
      Marshal.FreeHGlobal(memoryPtr);
      if (cPtr == IntPtr.Zero) {
        memory = null;
      } else {
        memory = new CDataReference(cPtr, true);
        CDataReference.AutoUpcast(ref memory);
      }
    }
  }

  /// <summary>
  /// Subtitle counterpart of the Resolve members, returning an owning CStreamDataReference.
  /// </summary>
  public virtual Result ResolveSubtitleData(int index, CContainerDataReference container, out CStreamDataReference stream) {
    IntPtr streamPtr = Marshal.AllocHGlobal(8);
    HandleRef streamRef = new HandleRef(streamPtr, streamPtr);
    Marshal.WriteIntPtr(streamPtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ResolveSubtitleData(swigCPtr, index, CContainerDataReference.getCPtr(container), streamRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(streamPtr);
      Marshal.FreeHGlobal(streamPtr);
      if (cPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStreamDataReference(cPtr, true);
        CStreamDataReference.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Subtitle metadata of the given type, returned as an owning CMemoryDataReference or null.
  /// </summary>
  public virtual Result ReadSubtitleMetadata(int index, uint type, CContainerDataReference container, out CMemoryDataReference memory) {
    IntPtr memoryPtr = Marshal.AllocHGlobal(8);
    HandleRef memoryRef = new HandleRef(memoryPtr, memoryPtr);
    Marshal.WriteIntPtr(memoryPtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ReadSubtitleMetadata__SWIG_1(swigCPtr, index, type, CContainerDataReference.getCPtr(container), memoryRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(memoryPtr);
      Marshal.FreeHGlobal(memoryPtr);
      if (cPtr == IntPtr.Zero) {
        memory = null;
      } else {
        memory = new CMemoryDataReference(cPtr, true);
        CMemoryDataReference.AutoUpcast(ref memory);
      }
    }
  }

  /// <summary>
  /// Static, so it works on any CStream without a reader instance. position is a 64-bit offset, and
  /// the buffer belongs to the caller.
  /// </summary>
  public static Result ReadData(CStream stream, long position, CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_ReadData__SWIG_0(CStream.getCPtr(stream), position, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller must supply at least length bytes at data. No size check happens on the managed
  /// side.
  /// </summary>
  public static Result ReadData(CStream stream, long position, IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CContainerReader_ReadData__SWIG_1(CStream.getCPtr(stream), position, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These three static overloads share their inputs and differ only in the out type. The compiler
  /// picks one from the declared type of the out variable, so a CByteArray variable selects this
  /// form.
  /// </summary>
  public static Result ReadData(CStream stream, CStorageDataReference container, out CByteArray buffer) {
    IntPtr bufferPtr = Marshal.AllocHGlobal(8);
    HandleRef bufferRef = new HandleRef(bufferPtr, bufferPtr);
    Marshal.WriteIntPtr(bufferPtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ReadData__SWIG_2(CStream.getCPtr(stream), CStorageDataReference.getCPtr(container), bufferRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(bufferPtr);
      Marshal.FreeHGlobal(bufferPtr);
      if (cPtr == IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(cPtr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Chosen when the out variable is a CMemoryDataReference; it uses the same slot handling as the
  /// other overloads.
  /// </summary>
  public static Result ReadData(CStream stream, CStorageDataReference container, out CMemoryDataReference data) {
    IntPtr dataPtr = Marshal.AllocHGlobal(8);
    HandleRef dataRef = new HandleRef(dataPtr, dataPtr);
    Marshal.WriteIntPtr(dataPtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ReadData__SWIG_3(CStream.getCPtr(stream), CStorageDataReference.getCPtr(container), dataRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(dataPtr);
      Marshal.FreeHGlobal(dataPtr);
      if (cPtr == IntPtr.Zero) {
        data = null;
      } else {
        data = new CMemoryDataReference(cPtr, true);
        CMemoryDataReference.AutoUpcast(ref data);
      }
    }
  }

  /// <summary>
  /// Chosen when the out variable is declared as CDataReference. The result is wrapped as that base
  /// type, not as a derived one.
  /// </summary>
  public static Result ReadData(CStream stream, CStorageDataReference container, out CDataReference memory) {
    IntPtr memoryPtr = Marshal.AllocHGlobal(8);
    HandleRef memoryRef = new HandleRef(memoryPtr, memoryPtr);
    Marshal.WriteIntPtr(memoryPtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ReadData__SWIG_4(CStream.getCPtr(stream), CStorageDataReference.getCPtr(container), memoryRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(memoryPtr);
      Marshal.FreeHGlobal(memoryPtr);
      if (cPtr == IntPtr.Zero) {
        memory = null;
      } else {
        memory = new CDataReference(cPtr, true);
        CDataReference.AutoUpcast(ref memory);
      }
    }
  }

  /// <summary>
  /// Static form that takes explicit video properties in place of a reader instance. The result
  /// comes back through the zeroed slot as an owning CDataReference.
  /// </summary>
  public static Result ReadVideoData(CStream stream, CVideoProperties properties, CStorageDataReference container, out CDataReference memory) {
    IntPtr memoryPtr = Marshal.AllocHGlobal(8);
    HandleRef memoryRef = new HandleRef(memoryPtr, memoryPtr);
    Marshal.WriteIntPtr(memoryPtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ReadVideoData__SWIG_2(CStream.getCPtr(stream), CVideoProperties.getCPtr(properties), CStorageDataReference.getCPtr(container), memoryRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(memoryPtr);
      Marshal.FreeHGlobal(memoryPtr);
      if (cPtr == IntPtr.Zero) {
        memory = null;
      } else {
        memory = new CDataReference(cPtr, true);
        CDataReference.AutoUpcast(ref memory);
      }
    }
  }

  /// <summary>
  /// Static and instance-free. The stream reference is returned through the slot and owned by its
  /// new wrapper.
  /// </summary>
  public static Result ResolveData(CStream stream, CStorageDataReference container, out CStreamDataReference streamDataReference) {
    IntPtr streamDataReferencePtr = Marshal.AllocHGlobal(8);
    HandleRef streamDataReferenceRef = new HandleRef(streamDataReferencePtr, streamDataReferencePtr);
    Marshal.WriteIntPtr(streamDataReferencePtr, IntPtr.Zero);
    try
    {
      Result ret = new Result(ModulePINVOKE.CContainerReader_ResolveData(CStream.getCPtr(stream), CStorageDataReference.getCPtr(container), streamDataReferenceRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally
    {
      IntPtr cPtr = Marshal.ReadIntPtr(streamDataReferencePtr);
      Marshal.FreeHGlobal(streamDataReferencePtr);
      if (cPtr == IntPtr.Zero) {
        streamDataReference = null;
      } else {
        streamDataReference = new CStreamDataReference(cPtr, true);
        CStreamDataReference.AutoUpcast(ref streamDataReference);
      }
    }
  }

  /// <summary>
  /// Returns nothing, so a failure is visible only as an exception rethrown from the
  /// pending-exception store.
  /// </summary>
  public void SynchronizeVariances() {
    ModulePINVOKE.CContainerReader_SynchronizeVariances(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like SynchronizeVariances, it has no return value and reports errors only by throwing.
  /// </summary>
  public void ClearVariances() {
    ModulePINVOKE.CContainerReader_ClearVariances(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a 64-bit millisecond count from native code, with no Result wrapper.
  /// </summary>
  public long GetDurationInMilliseconds() {
    long ret = ModulePINVOKE.CContainerReader_GetDurationInMilliseconds(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning CProperties, or null when native code yields a zero pointer. The caller
  /// should dispose it when done.
  /// </summary>
  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CContainerReader_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
