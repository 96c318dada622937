/*
 * Wraps a native package container behind a managed class, and nearly every member is a thin
 * forwarder to a ModulePINVOKE entry point. Instance calls pass the native pointer held in
 * swigCPtr along with their marshaled arguments. Any native object that comes back is wrapped in a
 * managed object that owns it, or becomes null when the pointer is zero. After each call the
 * wrapper rethrows any exception the native side left in SWIGPendingException. Object-valued out
 * parameters go through a small unmanaged slot, which is read back and freed in a finally block.
 * The wrapper stays usable until Dispose deletes the native object it owns and zeroes swigCPtr.
 */
namespace Obratia.Dib {
using System;
using System.ComponentModel;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

/// <summary>
/// Extends IProperties, whose GetProperty/SetProperty members some overloads below override. It
/// also implements CObject, exposing the object's CObject interface pointer through an explicit
/// implementation.
/// </summary>
public class CPackageContainer : IProperties, CObject {
  /// <summary>
  /// Native pointer to this object as this class sees it. The base class was given a separately
  /// upcast pointer, so the two values may differ. Dispose sets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by CPackageContainer_SWIGUpcast together with
  /// the ownership flag, which it keeps as swigCMemOwn for Dispose to read. This class keeps the
  /// unconverted cPtr for its own native calls.
  /// </summary>
  public CPackageContainer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageContainer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used wherever this object is passed to native code. A null argument becomes a zero handle, so
  /// the native side receives a null pointer rather than a NullReferenceException being raised
  /// here.
  /// </summary>
  public static HandleRef getCPtr(CPackageContainer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance, so two concurrent calls cannot both reach the delete. The
  /// ownership flag is cleared before delete_CPackageContainer, so a repeated Dispose finds nothing
  /// left to free. A wrapper that never owned the object only drops its pointer. The handle is
  /// zeroed in both cases, and then base.Dispose handles the base part.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageContainer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

/// <summary>
/// Asks the native side for the CObject view of this object; the attribute hides the member from
/// editor completion. SetProperty(CObject) and Upcast reach native objects through this pointer.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CPackageContainer_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Has an empty body, so the reference passed in comes back unchanged. Upcast and the wrapping
  /// code in other classes still call it after building a wrapper.
  /// </summary>
  public static void AutoUpcast(ref CPackageContainer dibObject) {
  }

  /// <summary>
  /// Builds a CPackageContainer over the native object behind any CObject; a null argument gives
  /// null. The handle from GetInterfaceCPtr is used directly as the constructor's pointer, and this
  /// method makes no type check first.
  /// </summary>
  public static CPackageContainer Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire runs on the source object before a second wrapper with cMemoryOwn set to true is
    // created over the same native object. The ownership the new wrapper takes is therefore
    // matched by this extra Acquire rather than taken from the source wrapper.
    dibObject.Acquire();
    CPackageContainer temp = new CPackageContainer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref temp);
    return temp;
  }



  /// <summary>
  /// Creates a new value on every read through Module.DebugProperties.Create. It is typed as object
  /// and makes no native call of its own.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Returns a new owning CVariant, or null when the native call returns a zero pointer. The
  /// wrapper is built before the pending-exception check, so when an exception is rethrown the
  /// wrapper just made is dropped and never returned.
  /// </summary>
  public CVariant GetProperty(PropertyName name) {
    IntPtr cPtr = ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Behaves like the PropertyName overload above but looks the property up by a CString name,
  /// through its own native entry.
  /// </summary>
  public CVariant GetProperty(CString name) {
    IntPtr cPtr = ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result object is written through a pointer slot of 8 unmanaged bytes, which is
  /// enough for one pointer in a 32-bit or 64-bit process. The slot is zeroed first, so if the
  /// native call stores nothing the read-back sees zero and value comes out null.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariant value) {
    IntPtr unmanagedPointer2 = Marshal.AllocHGlobal(8); HandleRef value_marshaled = new HandleRef(unmanagedPointer2, unmanagedPointer2);
    Marshal.WriteIntPtr(unmanagedPointer2, IntPtr.Zero);
    // The try/finally makes sure the slot is read, freed and value assigned on every path,
    // including when a pending native exception is rethrown. A pointer the native side had already
    // stored is still wrapped with ownership in that case.
    try {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), value_marshaled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    // The slot is read before FreeHGlobal because the memory must not be touched after it is
    // freed.
    IntPtr unmanagedPointer = Marshal.ReadIntPtr(unmanagedPointer2);
    Marshal.FreeHGlobal(unmanagedPointer2);
    if (unmanagedPointer != IntPtr.Zero)
    {
    // The new CVariant owns the native value, so disposing it frees that value; AutoUpcast then
    // gets a chance to replace the reference.
    value = new CVariant(unmanagedPointer, true);
    CVariant.AutoUpcast(ref value);
    }
    else
    {
      value = null;
    }
    }
  }

  /// <summary>
  /// Overrides the IProperties member and otherwise follows the same slot sequence as the
  /// PropertyName version, keyed by a CString name.
  /// </summary>
  public override Result GetProperty(CString name, out CVariant value) {
    IntPtr unmanagedPointer2 = Marshal.AllocHGlobal(8); HandleRef value_marshaled = new HandleRef(unmanagedPointer2, unmanagedPointer2);
    Marshal.WriteIntPtr(unmanagedPointer2, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_3(swigCPtr, CString.getCPtr(name), value_marshaled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    IntPtr unmanagedPointer = Marshal.ReadIntPtr(unmanagedPointer2);
    Marshal.FreeHGlobal(unmanagedPointer2);
    if (unmanagedPointer != IntPtr.Zero)
    {
    value = new CVariant(unmanagedPointer, true);
    CVariant.AutoUpcast(ref value);
    }
    else
    {
      value = null;
    }
    }
  }

  /// <summary>
  /// Passes the caller's raw buffer and its length straight through. No managed copy or bounds
  /// check happens here, so sizing and filling of data are left to the native side.
  /// </summary>
  public override Result GetProperty(PropertyName name, int length, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-type overloads marshal the out parameter directly through the P/Invoke signature, so
  /// they need no unmanaged slot. The overload is picked at compile time from the variable's type:
  /// an out bool variable selects this entry.
  /// </summary>
  public Result GetProperty(PropertyName name, out bool value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out sbyte value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Out arguments must match the parameter type exactly in C#, so an int variable cannot reach
  /// this byte overload, and a byte variable cannot reach the int one.
  /// </summary>
  public Result GetProperty(PropertyName name, out byte value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out short value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out ushort value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out int value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_11(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out uint value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_12(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An out long variable selects this signed 64-bit entry; an out ulong variable selects the
  /// unsigned one below.
  /// </summary>
  public Result GetProperty(PropertyName name, out long value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out ulong value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A float variable selects this entry and a double variable the next one, because out arguments
  /// are never implicitly converted.
  /// </summary>
  public Result GetProperty(PropertyName name, out float value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out double value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an opaque pointer-to-pointer wrapper and passes its native address, so the native side
  /// writes through it directly. Nothing is read back or wrapped here, and the caller must
  /// interpret what was stored.
  /// </summary>
  public Result GetProperty(PropertyName name, SWIGTYPE_p_p_void value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_p_void.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same zeroed-slot and finally sequence as the CVariant overload; a nonzero result
  /// becomes an owning CObjectSwigImpl.
  /// </summary>
  public Result GetProperty(PropertyName name, out CObjectSwigImpl value) {
    IntPtr unmanagedPointer2 = Marshal.AllocHGlobal(8); HandleRef value_marshaled = new HandleRef(unmanagedPointer2, unmanagedPointer2);
    Marshal.WriteIntPtr(unmanagedPointer2, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), value_marshaled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    IntPtr unmanagedPointer = Marshal.ReadIntPtr(unmanagedPointer2);
    Marshal.FreeHGlobal(unmanagedPointer2);
    if (unmanagedPointer != IntPtr.Zero)
    {
    value = new CObjectSwigImpl(unmanagedPointer, true);
    CObjectSwigImpl.AutoUpcast(ref value);
    }
    else
    {
    value = null;
    }
    }
  }

  /// <summary>
  /// Follows the same slot sequence; a nonzero pointer is wrapped as an owning CString, and a zero
  /// pointer leaves value null.
  /// </summary>
  public Result GetProperty(PropertyName name, out CString value) {
    IntPtr unmanagedPointer2 = Marshal.AllocHGlobal(8); HandleRef value_marshaled = new HandleRef(unmanagedPointer2, unmanagedPointer2);
    Marshal.WriteIntPtr(unmanagedPointer2, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), value_marshaled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    IntPtr unmanagedPointer = Marshal.ReadIntPtr(unmanagedPointer2);
    Marshal.FreeHGlobal(unmanagedPointer2);
    if (unmanagedPointer != IntPtr.Zero)
    {
    value = new CString(unmanagedPointer, true);
    CString.AutoUpcast(ref value);
    }
    else
    {
    value = null;
    }
    }
  }

  /// <summary>
  /// Follows the same slot sequence; the result is wrapped as an owning CByteArray, or is null.
  /// </summary>
  public Result GetProperty(PropertyName name, out CByteArray value) {
    IntPtr unmanagedPointer2 = Marshal.AllocHGlobal(8); HandleRef value_marshaled = new HandleRef(unmanagedPointer2, unmanagedPointer2);
    Marshal.WriteIntPtr(unmanagedPointer2, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), value_marshaled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    IntPtr unmanagedPointer = Marshal.ReadIntPtr(unmanagedPointer2);
    Marshal.FreeHGlobal(unmanagedPointer2);
    if (unmanagedPointer != IntPtr.Zero)
    {
    value = new CByteArray(unmanagedPointer, true);
    CByteArray.AutoUpcast(ref value);
    }
    else
    {
    value = null;
    }
    }
  }

  /// <summary>
  /// Follows the same slot sequence; the result is wrapped as an owning CProperties, or is null.
  /// </summary>
  public Result GetProperty(PropertyName name, out CProperties value) {
    IntPtr unmanagedPointer2 = Marshal.AllocHGlobal(8); HandleRef value_marshaled = new HandleRef(unmanagedPointer2, unmanagedPointer2);
    Marshal.WriteIntPtr(unmanagedPointer2, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), value_marshaled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    IntPtr unmanagedPointer = Marshal.ReadIntPtr(unmanagedPointer2);
    Marshal.FreeHGlobal(unmanagedPointer2);
    if (unmanagedPointer != IntPtr.Zero)
    {
    value = new CProperties(unmanagedPointer, true);
    CProperties.AutoUpcast(ref value);
    }
    else
    {
    value = null;
    }
    }
  }

  /// <summary>
  /// Follows the same slot sequence; the result is wrapped as an owning CVariantArray, or is null.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariantArray value) {
    IntPtr unmanagedPointer2 = Marshal.AllocHGlobal(8); HandleRef value_marshaled = new HandleRef(unmanagedPointer2, unmanagedPointer2);
    Marshal.WriteIntPtr(unmanagedPointer2, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), value_marshaled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    IntPtr unmanagedPointer = Marshal.ReadIntPtr(unmanagedPointer2);
    Marshal.FreeHGlobal(unmanagedPointer2);
    if (unmanagedPointer != IntPtr.Zero)
    {
    value = new CVariantArray(unmanagedPointer, true);
    CVariantArray.AutoUpcast(ref value);
    }
    else
    {
      value = null;
    }
    }
  }

  /// <summary>
  /// Each setter passes its value to the native object, by native pointer or by value, and returns
  /// the native status wrapped in an owning Result. Nothing is cached on the managed side, so a
  /// later GetProperty reads the native object again.
  /// </summary>
  public Result SetProperty(PropertyName name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the IProperties member, using a CString key and a separate native entry.
  /// </summary>
  public override Result SetProperty(CString name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counterpart of the raw-buffer GetProperty: the memory at data is handed to the native side
  /// unchanged, together with length.
  /// </summary>
  public override Result SetProperty(PropertyName name, int length, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, bool value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_3(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A C# char is a 16-bit UTF-16 unit; how the native entry receives it is set by its P/Invoke
  /// declaration.
  /// </summary>
  public Result SetProperty(PropertyName name, char value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, sbyte value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, byte value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only a value already typed as short selects this entry. A bare integer literal such as 5
  /// prefers the int overload.
  /// </summary>
  public Result SetProperty(PropertyName name, short value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_7(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ushort value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setter is chosen from the argument's compile-time type. SetProperty(n, 5) lands here,
  /// SetProperty(n, 5u) on the uint entry, and SetProperty(n, 5L) on the long entry.
  /// </summary>
  public Result SetProperty(PropertyName name, int value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, uint value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, long value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_13(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ulong value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_14(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An argument of 5.0f selects this entry, while a bare 5.0 is a double and selects the double
  /// setter below.
  /// </summary>
  public Result SetProperty(PropertyName name, float value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, double value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the pointer value itself; this method never reads the memory it points to.
  /// </summary>
  public Result SetProperty(PropertyName name, IntPtr value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The P/Invoke marshaler converts the managed string for the call, so the native side does not
  /// receive the managed string object itself.
  /// </summary>
  public Result SetProperty(PropertyName name, string value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the native address held by the opaque wide-character pointer wrapper.
  /// </summary>
  public Result SetProperty(PropertyName name, SWIGTYPE_p_wchar_t value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_wchar_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null value becomes a zero handle; otherwise the object's CObject interface pointer is sent.
  /// Any CObject implementation can be stored this way, not only this class.
  /// </summary>
  public Result SetProperty(PropertyName name, CObject value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), (value == null) ? new HandleRef(null, IntPtr.Zero) : value.GetInterfaceCPtr()), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the CString's native pointer through CString.getCPtr.
  /// </summary>
  public Result SetProperty(PropertyName name, CString value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the CByteArray's native pointer.
  /// </summary>
  public Result SetProperty(PropertyName name, CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes a nested property set by its native pointer.
  /// </summary>
  public Result SetProperty(PropertyName name, CProperties value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), CProperties.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the CVariantArray's native pointer.
  /// </summary>
  public Result SetProperty(PropertyName name, CVariantArray value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), CVariantArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning CPackage for the package the native side reports, or null when it returns
  /// a zero pointer.
  /// </summary>
  public CPackage GetPackage() {
    IntPtr cPtr = ModulePINVOKE.CPackageContainer_GetPackage(swigCPtr);
    CPackage ret = (cPtr == IntPtr.Zero) ? null : new CPackage(cPtr, true);
    CPackage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual, unlike GetTimeScale below; both return the native 64-bit value unchanged and are
  /// separate native calls.
  /// </summary>
  public long GetPackageTimeScale() {
    long ret = ModulePINVOKE.CPackageContainer_GetPackageTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetTimeScale() {
    long ret = ModulePINVOKE.CPackageContainer_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native double as-is; no unit conversion is done here.
  /// </summary>
  public virtual double GetPeakBitRate() {
    double ret = ModulePINVOKE.CPackageContainer_GetPeakBitRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owning CString, or null for a zero pointer, so callers should dispose
  /// the returned wrapper when done.
  /// </summary>
  public virtual CString GetName() {
    IntPtr cPtr = ModulePINVOKE.CPackageContainer_GetName(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two SetName overloads exist: this one hands a managed string to the marshaler, and the next
  /// passes an existing CString's native pointer.
  /// </summary>
  public virtual Result SetName(string name) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetName__SWIG_0(swigCPtr, name), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetName(CString name) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetName__SWIG_1(swigCPtr, CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual; the native int is returned without any check.
  /// </summary>
  public int GetIndex() {
    int ret = ModulePINVOKE.CPackageContainer_GetIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the caller-supplied context in place through its native pointer. Only the status comes
  /// back as a Result.
  /// </summary>
  public virtual Result FillPathTemplateContext(SWIGTYPE_p_Obratia__Dib__CPathTemplate__CContext context) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_FillPathTemplateContext(swigCPtr, SWIGTYPE_p_Obratia__Dib__CPathTemplate__CContext.getCPtr(context)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Getter paired with SetInitial below; both go to the native object each time, with no managed
  /// copy of the flag.
  /// </summary>
  public virtual bool IsInitial() {
    bool ret = ModulePINVOKE.CPackageContainer_IsInitial(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetInitial(bool value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetInitial(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Getter paired with SetWrittenManifest; the setter reports its outcome through the returned
  /// Result.
  /// </summary>
  public virtual bool GetWrittenManifest() {
    bool ret = ModulePINVOKE.CPackageContainer_GetWrittenManifest(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetWrittenManifest(bool value) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_SetWrittenManifest(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count reported natively for use with GetKey. Managed code checks neither this count nor the
  /// index, so range handling is native.
  /// </summary>
  public virtual int GetKeyCount() {
    int ret = ModulePINVOKE.CPackageContainer_GetKeyCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An index the native side rejects can only show up as a zero pointer, which gives null, or as a
  /// pending native exception.
  /// </summary>
  public virtual CPackageEncryptionKey GetKey(int index) {
    IntPtr cPtr = ModulePINVOKE.CPackageContainer_GetKey(swigCPtr, index);
    CPackageEncryptionKey ret = (cPtr == IntPtr.Zero) ? null : new CPackageEncryptionKey(cPtr, true);
    CPackageEncryptionKey.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddKey(CPackageEncryptionKey key) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_AddKey__SWIG_0(swigCPtr, CPackageEncryptionKey.getCPtr(key)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a key by identifier rather than by an existing key object, through its own native entry.
  /// </summary>
  public virtual Result AddKey(CString identifier) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_AddKey__SWIG_1(swigCPtr, CString.getCPtr(identifier)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Total count from the native side. This method does not add up the video, audio and subtitle
  /// counts below.
  /// </summary>
  public int GetMediaCount() {
    int ret = ModulePINVOKE.CPackageContainer_GetMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetVideoMediaCount() {
    int ret = ModulePINVOKE.CPackageContainer_GetVideoMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning CPackageVideoMedia, or null for a zero pointer; use GetVideoMediaCount to
  /// bound the index.
  /// </summary>
  public CPackageVideoMedia GetVideoMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CPackageContainer_GetVideoMedia(swigCPtr, index);
    CPackageVideoMedia ret = (cPtr == IntPtr.Zero) ? null : new CPackageVideoMedia(cPtr, true);
    CPackageVideoMedia.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, whereas AddVideoRoute below is not; each forwards its argument's native pointer.
  /// </summary>
  public virtual Result AddVideoMedia(CPackageVideoMedia media) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_AddVideoMedia(swigCPtr, CPackageVideoMedia.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddVideoRoute(CPackageVideoRoute video) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_AddVideoRoute(swigCPtr, CPackageVideoRoute.getCPtr(video)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAudioMediaCount() {
    int ret = ModulePINVOKE.CPackageContainer_GetAudioMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Behaves like GetVideoMedia for the audio list: an owning wrapper or null, with no index check
  /// here.
  /// </summary>
  public CPackageAudioMedia GetAudioMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CPackageContainer_GetAudioMedia(swigCPtr, index);
    CPackageAudioMedia ret = (cPtr == IntPtr.Zero) ? null : new CPackageAudioMedia(cPtr, true);
    CPackageAudioMedia.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddAudioMedia(CPackageAudioMedia media) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_AddAudioMedia(swigCPtr, CPackageAudioMedia.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddAudioRoute(CPackageAudioRoute media) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_AddAudioRoute(swigCPtr, CPackageAudioRoute.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSubtitleMediaCount() {
    int ret = ModulePINVOKE.CPackageContainer_GetSubtitleMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Behaves like GetVideoMedia for the subtitle list, bounded by GetSubtitleMediaCount.
  /// </summary>
  public CPackageSubtitleMedia GetSubtitleMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CPackageContainer_GetSubtitleMedia(swigCPtr, index);
    CPackageSubtitleMedia ret = (cPtr == IntPtr.Zero) ? null : new CPackageSubtitleMedia(cPtr, true);
    CPackageSubtitleMedia.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddSubtitleMedia(CPackageSubtitleMedia media) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_AddSubtitleMedia(swigCPtr, CPackageSubtitleMedia.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSubtitleRoute(CPackageSubtitleRoute media) {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_AddSubtitleRoute(swigCPtr, CPackageSubtitleRoute.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the zeroed pointer slot: path comes back null when the native side stores no string, and
  /// an owning CString otherwise.
  /// </summary>
  public Result GetMediaFileName(out CString path) {
    IntPtr unmanagedPointer2 = Marshal.AllocHGlobal(8); HandleRef path_marshaled = new HandleRef(unmanagedPointer2, unmanagedPointer2);
    Marshal.WriteIntPtr(unmanagedPointer2, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CPackageContainer_GetMediaFileName(swigCPtr, path_marshaled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    IntPtr unmanagedPointer = Marshal.ReadIntPtr(unmanagedPointer2);
    Marshal.FreeHGlobal(unmanagedPointer2);
    if (unmanagedPointer != IntPtr.Zero)
    {
    path = new CString(unmanagedPointer, true);
    CString.AutoUpcast(ref path);
    }
    else
    {
    path = null;
    }
    }
  }

  /// <summary>
  /// Each call yields a new owning CProperties from native code, or null.
  /// </summary>
  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CPackageContainer_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsReady() {
    bool ret = ModulePINVOKE.CPackageContainer_IsReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so it works on the passed properties and input sample alone, without a container. Two
  /// independent slots receive head and tail, each zeroed first. A side the native call leaves
  /// unwritten comes back null: if only head is stored, tail is null.
  /// </summary>
  public static void SplitSubtitleSample(CSubtitleProperties properties, long time, long offset, CSubtitleSample input, out CSubtitleSample head, out CSubtitleSample tail) {
    IntPtr unmanagedPointer2 = Marshal.AllocHGlobal(8); HandleRef head_marshaled = new HandleRef(unmanagedPointer2, unmanagedPointer2);
    Marshal.WriteIntPtr(unmanagedPointer2, IntPtr.Zero);
    IntPtr unmanagedPointer7 = Marshal.AllocHGlobal(8); HandleRef tail_marshaled = new HandleRef(unmanagedPointer7, unmanagedPointer7);
    Marshal.WriteIntPtr(unmanagedPointer7, IntPtr.Zero);
    try {
    ModulePINVOKE.CPackageContainer_SplitSubtitleSample(CSubtitleProperties.getCPtr(properties), time, offset, CSubtitleSample.getCPtr(input), head_marshaled, tail_marshaled);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
    // Head's slot is read and freed before tail's; both happen inside finally so neither block
    // leaks when an exception is rethrown.
    IntPtr unmanagedPointer = Marshal.ReadIntPtr(unmanagedPointer2);
    Marshal.FreeHGlobal(unmanagedPointer2);
    if (unmanagedPointer != IntPtr.Zero)
    {
    head = new CSubtitleSample(unmanagedPointer, true);
    CSubtitleSample.AutoUpcast(ref head);
    }
    else
    {
    head = null;
    }
    IntPtr unmanagedPointer8 = Marshal.ReadIntPtr(unmanagedPointer7);
    Marshal.FreeHGlobal(unmanagedPointer7);
    if (unmanagedPointer8 != IntPtr.Zero)
    {
    tail = new CSubtitleSample(unmanagedPointer8, true);
    CSubtitleSample.AutoUpcast(ref tail);
    }
    else
    {
      tail = null;
    }
    }
  }

  /// <summary>
  /// Handles the slots exactly as SplitSubtitleSample does, passing the same arguments to a
  /// different native entry.
  /// </summary>
  public static void SpliTtmlSample(CSubtitleProperties properties, long time, long offset, CSubtitleSample input, out CSubtitleSample head, out CSubtitleSample tail) {
    IntPtr unmanagedPointer2 = Marshal.AllocHGlobal(8); HandleRef head_marshaled = new HandleRef(unmanagedPointer2, unmanagedPointer2);
    Marshal.WriteIntPtr(unmanagedPointer2, IntPtr.Zero);
    IntPtr unmanagedPointer7 = Marshal.AllocHGlobal(8); HandleRef tail_marshaled = new HandleRef(unmanagedPointer7, unmanagedPointer7);
    Marshal.WriteIntPtr(unmanagedPointer7, IntPtr.Zero);
    try {
    ModulePINVOKE.CPackageContainer_SpliTtmlSample(CSubtitleProperties.getCPtr(properties), time, offset, CSubtitleSample.getCPtr(input), head_marshaled, tail_marshaled);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
    IntPtr unmanagedPointer = Marshal.ReadIntPtr(unmanagedPointer2);
    Marshal.FreeHGlobal(unmanagedPointer2);
    if (unmanagedPointer != IntPtr.Zero)
    {
    head = new CSubtitleSample(unmanagedPointer, true);
    CSubtitleSample.AutoUpcast(ref head);
    }
    else
    {
    head = null;
    }
    IntPtr unmanagedPointer8 = Marshal.ReadIntPtr(unmanagedPointer7);
    Marshal.FreeHGlobal(unmanagedPointer7);
    if (unmanagedPointer8 != IntPtr.Zero)
    {
    tail = new CSubtitleSample(unmanagedPointer8, true);
    CSubtitleSample.AutoUpcast(ref tail);
    }
    else
    {
      tail = null;
    }
    }
  }

  /// <summary>
  /// Returns the native type code unchanged; IsType below tests a code against the native object.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CPackageContainer_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPackageContainer_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides Object.GetHashCode. Only calls made through a
  /// CPackageContainer-typed reference reach the native hash; dictionaries and other code that see
  /// an object use Object's version.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CPackageContainer_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a CString and hides Object.ToString. Code that sees the value as an object, such as
  /// string interpolation, calls Object's version instead of this one.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CPackageContainer_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Goes straight to the native object and changes no managed state; Upcast calls Acquire before
  /// creating its owning wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CPackageContainer_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CPackageContainer_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native count as reported, which is useful for checking that Acquire and Release
  /// calls are paired.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CPackageContainer_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the type is initialized, and fixed for the life of the
  /// process.
  /// </summary>
  public readonly static int NoSegmentIndex = ModulePINVOKE.CPackageContainer_NoSegmentIndex_get();
}

}
