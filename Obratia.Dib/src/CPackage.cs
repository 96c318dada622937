/*
 * Gives managed code access to a native package object: most members forward to an entry point on
 * ModulePINVOKE, passing swigCPtr as the native handle, and wrap any returned pointer in a new
 * managed object. Arguments go in as HandleRefs from getCPtr or GetInterfaceCPtr. Results come
 * back as plain return values, as Result objects, or through a zeroed unmanaged pointer slot that
 * the native call may fill. After most native calls the code checks
 * ModulePINVOKE.SWIGPendingException and rethrows whatever the native side recorded. Dispose ends
 * the native object's life when the wrapper owns it, and Upcast calls Acquire before building an
 * owning wrapper.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// IProperties is listed first and receives the base constructor call, so it is the base class.
/// CObject is an interface, and GetInterfaceCPtr implements it explicitly. The members marked
/// override replace virtual members of IProperties.
/// </summary>
public class CPackage : IProperties, CObject {
	/// <summary>
	/// Holds the native pointer exactly as it was passed in, before any upcast, and pairs it with
	/// this wrapper. Dispose resets it to a zero handle, after which calls through this wrapper
	/// pass a null pointer to native code.
	/// </summary>
	private HandleRef swigCPtr;

	/// <summary>
	/// The base class receives the pointer converted by CPackage_SWIGUpcast, while swigCPtr keeps
	/// the unconverted one, so each layer calls native code with the pointer form it expects.
	/// cMemoryOwn becomes the ownership flag that Dispose checks: false means this wrapper only
	/// borrows the native object and never deletes it.
	/// </summary>
	public CPackage(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// This method is static so it also works on a null reference. A null wrapper maps to a zero
  /// handle, so a native function receives a null pointer instead of the call failing in managed
  /// code.
  /// </summary>
  public static HandleRef getCPtr(CPackage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serialises concurrent Dispose calls on the same wrapper, so two threads cannot both
  /// reach the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this wrapper was already disposed or never had a native object, so the
      // delete is skipped and only the base cleanup runs.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a later Dispose call on the same wrapper
          // cannot reach delete_CPackage a second time.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackage(swigCPtr);
        }
        // The handle is reset even when the wrapper did not own the object. Later Dispose calls
        // then skip the whole block, and other members pass a null pointer instead of a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs inside the lock and after the package-level cleanup, so the base class releases
      // its own state only once this wrapper has let go of its pointer.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// This attribute hides the member from editor completion lists. It does not change what the
  /// member does at runtime.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for this package's CObject interface pointer. The HandleRef names this
    // wrapper as its owner, so the wrapper stays reachable while the pointer is in use. Upcast and
    // SetProperty(PropertyName, CObject) use this pointer to refer to an object.
    return new HandleRef(this, ModulePINVOKE.CPackage_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The wrapper is passed by ref, so the method could swap in another object. This body is empty,
  /// so every caller in this class gets the same reference back.
  /// </summary>
  public static void AutoUpcast(ref CPackage dibObject) {
  }

  /// <summary>
  /// Builds a CPackage wrapper around any CObject. It does not check the object's native type
  /// first. A null argument returns null and makes no native call.
  /// </summary>
  public static CPackage Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire runs before the owning wrapper is built. The new wrapper therefore holds its own
    // reference and can be disposed independently of dibObject.
    dibObject.Acquire();
    // The interface pointer is passed in as cPtr, so the constructor runs it through
    // CPackage_SWIGUpcast like any other pointer. true makes the new wrapper the owner of the
    // reference taken by Acquire.
    var ret = new CPackage(dibObject.GetInterfaceCPtr().Handle, true);
    CPackage.AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Each read of this property calls Module.DebugProperties.Create again with this package, so
  /// repeated reads do not share one object.
  /// </summary>
  public Object DebugProperties { 
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    } 
  }

  /// <summary>
  /// Creates a native package from a file argument and a format code. A zero pointer from the
  /// native call gives null. A non-zero one is wrapped with ownership.
  /// </summary>
  public static CPackage Create(CString file, uint format) {
    IntPtr cPtr = ModulePINVOKE.CPackage_Create__SWIG_0(CString.getCPtr(file), format);
    CPackage ret = (cPtr == IntPtr.Zero) ? null : new CPackage(cPtr, true);
    CPackage.AutoUpcast(ref ret);
    // The pending exception is checked only after the wrapper is built. If the native side
    // recorded an error, the exception is thrown and the wrapper is never returned to the caller.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like the file overload, but builds the package from a CPackageContext. Passing a null
  /// context sends a zero handle, through getCPtr.
  /// </summary>
  public static CPackage Create(CPackageContext context, uint format) {
    IntPtr cPtr = ModulePINVOKE.CPackage_Create__SWIG_1(CPackageContext.getCPtr(context), format);
    CPackage ret = (cPtr == IntPtr.Zero) ? null : new CPackage(cPtr, true);
    CPackage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the property as a new owned CVariant, or null when the native call returns a zero
  /// pointer. Any native error is rethrown as an exception, not reported through a Result.
  /// </summary>
  public CVariant GetProperty(PropertyName name) {
    IntPtr cPtr = ModulePINVOKE.CPackage_GetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the PropertyName overload, but the property is looked up by a CString name through a
  /// separate native entry point.
  /// </summary>
  public CVariant GetProperty(CString name) {
    IntPtr cPtr = ModulePINVOKE.CPackage_GetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call writes its output through a pointer to a pointer. So the method allocates an
  /// 8-byte unmanaged slot, zeroes it, passes its address, and turns whatever the slot holds
  /// afterwards into the out value.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariant value) {
    // Eight bytes is the size of one pointer on a 64-bit process. The slot is freed in the finally
    // block whichever way the call ends.
    IntPtr value_ptr = Marshal.AllocHGlobal(8);
    // The HandleRef uses the slot address both as its wrapper object and as its handle. Nothing
    // else references this unmanaged block.
    HandleRef value_ptr_href = new HandleRef(value_ptr, value_ptr);
    // The slot is zeroed before the call. If the native side writes nothing, for example on
    // failure, the slot still reads zero and value comes back null.
    Marshal.WriteIntPtr(value_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), value_ptr_href), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The finally block runs both after a normal return and after the pending exception is
      // thrown. So the out parameter is always assigned and the slot is always freed.
      IntPtr value_ptr_ptr = Marshal.ReadIntPtr(value_ptr);
      // The slot's contents are read into value_ptr_ptr before FreeHGlobal, because the memory
      // must not be touched once it is freed.
      Marshal.FreeHGlobal(value_ptr);
      if (value_ptr_ptr == IntPtr.Zero)
        value = null;
      else {
        // The native pointer is wrapped with ownership true, so the caller's CVariant is
        // responsible for the native object it refers to.
        value = new CVariant(value_ptr_ptr, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// This overrides the IProperties member, so calls made through an IProperties reference land
  /// here. It uses the same zeroed-slot pattern as the PropertyName overload above.
  /// </summary>
  public override Result GetProperty(CString name, out CVariant value) {
    IntPtr value_ptr = Marshal.AllocHGlobal(8);
    HandleRef value_ptr_href = new HandleRef(value_ptr, value_ptr);
    Marshal.WriteIntPtr(value_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_3(swigCPtr, CString.getCPtr(name), value_ptr_href), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr value_ptr_ptr = Marshal.ReadIntPtr(value_ptr);
      Marshal.FreeHGlobal(value_ptr);
      if (value_ptr_ptr == IntPtr.Zero)
        value = null;
      else {
        value = new CVariant(value_ptr_ptr, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Copies the property into a buffer supplied by the caller: data is an unmanaged address of
  /// length bytes, and the caller allocates and frees it. This also overrides the IProperties
  /// member.
  /// </summary>
  public override Result GetProperty(PropertyName name, int length, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// For this and the following primitive overloads, the value is written straight into the out
  /// parameter by the marshaller, so no unmanaged slot is needed. The Result reports success or
  /// failure.
  /// </summary>
  public Result GetProperty(PropertyName name, out bool value) {
    Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each numeric overload calls its own native entry point. The C# overload chosen by the
  /// argument's static type therefore decides which native conversion is attempted.
  /// </summary>
  public Result GetProperty(PropertyName name, out SByte value) {
    Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out byte value) {
    Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out Int16 value) {
    Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out UInt16 value) {
    Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out int value) {
    Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_11(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out uint value) {
    Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_12(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// 64-bit signed and unsigned values are carried by their own entry points, separate from the
  /// 32-bit overloads above.
  /// </summary>
  public Result GetProperty(PropertyName name, out long value) {
    Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out ulong value) {
    Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out float value) {
    Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out double value) {
    Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// value wraps a native void** that the caller supplies. The native side writes through it
  /// directly, and this method does no marshalling of its own.
  /// </summary>
  public Result GetProperty(PropertyName name, SWIGTYPE_p_p_void value) {
    Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_p_void.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the zeroed-slot pattern, but wraps the result as CObjectSwigImpl. If the property holds
  /// no object, the slot stays zero and value comes back null.
  /// </summary>
  public Result GetProperty(PropertyName name, out CObjectSwigImpl value) {
    IntPtr value_ptr = Marshal.AllocHGlobal(8);
    HandleRef value_ptr_href = new HandleRef(value_ptr, value_ptr);
    Marshal.WriteIntPtr(value_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), value_ptr_href), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr value_ptr_ptr = Marshal.ReadIntPtr(value_ptr);
      Marshal.FreeHGlobal(value_ptr);
      if (value_ptr_ptr == IntPtr.Zero)
        value = null;
      else {
        value = new CObjectSwigImpl(value_ptr_ptr, true);
        CObjectSwigImpl.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Returns a string-valued property as an owned CString through the zeroed-slot pattern. A zero
  /// pointer from native code yields null.
  /// </summary>
  public Result GetProperty(PropertyName name, out CString value) {
    IntPtr value_ptr = Marshal.AllocHGlobal(8);
    HandleRef value_ptr_href = new HandleRef(value_ptr, value_ptr);
    Marshal.WriteIntPtr(value_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), value_ptr_href), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr value_ptr_ptr = Marshal.ReadIntPtr(value_ptr);
      Marshal.FreeHGlobal(value_ptr);
      if (value_ptr_ptr == IntPtr.Zero)
        value = null;
      else {
        value = new CString(value_ptr_ptr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Byte-array properties come back as an owned CByteArray, with the same null-on-zero rule as the
  /// other slot-based overloads.
  /// </summary>
  public Result GetProperty(PropertyName name, out CByteArray value) {
    IntPtr value_ptr = Marshal.AllocHGlobal(8);
    HandleRef value_ptr_href = new HandleRef(value_ptr, value_ptr);
    Marshal.WriteIntPtr(value_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), value_ptr_href), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr value_ptr_ptr = Marshal.ReadIntPtr(value_ptr);
      Marshal.FreeHGlobal(value_ptr);
      if (value_ptr_ptr == IntPtr.Zero)
        value = null;
      else {
        value = new CByteArray(value_ptr_ptr, true);
        CByteArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Returns a nested property set as an owned CProperties through the zeroed-slot pattern.
  /// </summary>
  public Result GetProperty(PropertyName name, out CProperties value) {
    IntPtr value_ptr = Marshal.AllocHGlobal(8);
    HandleRef value_ptr_href = new HandleRef(value_ptr, value_ptr);
    Marshal.WriteIntPtr(value_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), value_ptr_href), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr value_ptr_ptr = Marshal.ReadIntPtr(value_ptr);
      Marshal.FreeHGlobal(value_ptr);
      if (value_ptr_ptr == IntPtr.Zero)
        value = null;
      else {
        value = new CProperties(value_ptr_ptr, true);
        CProperties.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Returns an array of variants as an owned CVariantArray. The slot is freed and value assigned
  /// even if the native call records an exception.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariantArray value) {
    IntPtr value_ptr = Marshal.AllocHGlobal(8);
    HandleRef value_ptr_href = new HandleRef(value_ptr, value_ptr);
    Marshal.WriteIntPtr(value_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CPackage_GetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), value_ptr_href), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr value_ptr_ptr = Marshal.ReadIntPtr(value_ptr);
      Marshal.FreeHGlobal(value_ptr);
      if (value_ptr_ptr == IntPtr.Zero)
        value = null;
      else {
        value = new CVariantArray(value_ptr_ptr, true);
        CVariantArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// getCPtr turns a null value into a zero handle, so passing null hands a null pointer to the
  /// native setter. How that is treated is up to the native side.
  /// </summary>
  public Result SetProperty(PropertyName name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the IProperties setter, so calls through the base type that name the property with a
  /// CString land here.
  /// </summary>
  public override Result SetProperty(CString name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes a caller-owned unmanaged buffer of length bytes to the native setter. It also overrides
  /// the IProperties member.
  /// </summary>
  public override Result SetProperty(PropertyName name, int length, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// For this and the following primitive setters, the argument is passed by value to an entry
  /// point chosen by the C# overload. So an int literal binds to the int overload, not to long or
  /// double.
  /// </summary>
  public Result SetProperty(PropertyName name, bool value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_3(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A C# char is a 16-bit UTF-16 code unit, and it gets its own entry point, separate from the
  /// SByte and byte overloads.
  /// </summary>
  public Result SetProperty(PropertyName name, char value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, SByte value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, byte value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, Int16 value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_7(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, UInt16 value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, int value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, uint value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, long value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_13(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ulong value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_14(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, float value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, double value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The IntPtr is passed through as a raw address. This method does not take ownership of what it
  /// points to.
  /// </summary>
  public Result SetProperty(PropertyName name, IntPtr value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The managed string is handed to the native setter, and its conversion to native text is
  /// defined by the entry point's declaration.
  /// </summary>
  public Result SetProperty(PropertyName name, string value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an opaque wchar_t pointer wrapper. getCPtr supplies its native address, so the caller
  /// keeps that memory alive for the call.
  /// </summary>
  public Result SetProperty(PropertyName name, SWIGTYPE_p_wchar_t value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_wchar_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Accepts any CObject implementer, not just wrapper classes with a static getCPtr.
  /// </summary>
  public Result SetProperty(PropertyName name, CObject value) {
    // The interface pointer from GetInterfaceCPtr identifies the object for any implementer. A
    // null argument becomes a zero handle instead of throwing.
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), (value == null) ? new HandleRef(null, IntPtr.Zero) : value.GetInterfaceCPtr()), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores a CString value. For this and the following object setters, null maps to a zero handle
  /// through the type's getCPtr.
  /// </summary>
  public Result SetProperty(PropertyName name, CString value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CProperties value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), CProperties.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CVariantArray value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), CVariantArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Attaches a CPackageContext to this package. The Result carries the native outcome.
  /// </summary>
  public Result SetContext(CPackageContext context) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetContext(swigCPtr, CPackageContext.getCPtr(context)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the context as a new owning wrapper, or null when the native side returns a zero
  /// pointer.
  /// </summary>
  public CPackageContext GetContext() {
    IntPtr cPtr = ModulePINVOKE.CPackage_GetContext(swigCPtr);
    CPackageContext ret = (cPtr == IntPtr.Zero) ? null : new CPackageContext(cPtr, true);
    CPackageContext.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes an opaque path-template context for the native side to fill. It is virtual, so a
  /// subclass can replace the forwarding.
  /// </summary>
  public virtual Result FillPathTemplateContext(SWIGTYPE_p_Obratia__Dib__CPathTemplate__CContext context) {
    Result ret = new Result(ModulePINVOKE.CPackage_FillPathTemplateContext(swigCPtr, SWIGTYPE_p_Obratia__Dib__CPathTemplate__CContext.getCPtr(context)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native time scale as a 64-bit value.
  /// </summary>
  public virtual long GetTimeScale() {
    long ret = ModulePINVOKE.CPackage_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owned CString, or null when the native name pointer is zero.
  /// </summary>
  public virtual CString GetName() {
    IntPtr cPtr = ModulePINVOKE.CPackage_GetName(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string overload and the CString overload go to different native entry points. Which one
  /// runs depends only on the argument's static type.
  /// </summary>
  public virtual Result SetName(string name) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetName__SWIG_0(swigCPtr, name), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetName(CString name) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetName__SWIG_1(swigCPtr, CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the session id as a new owned CString, or null on a zero pointer.
  /// </summary>
  public virtual CString GetSessionId() {
    IntPtr cPtr = ModulePINVOKE.CPackage_GetSessionId(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the session id from a managed string, through its own entry point.
  /// </summary>
  public virtual Result SetSessionId(string id) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetSessionId__SWIG_0(swigCPtr, id), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetSessionId(CString id) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetSessionId__SWIG_1(swigCPtr, CString.getCPtr(id)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The getter returns a long while the setter below takes a double. A value read back is
  /// therefore not in the same form as the one passed in.
  /// </summary>
  public virtual long GetFragmentDuration() {
    long ret = ModulePINVOKE.CPackage_GetFragmentDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the double unchanged to native code and returns the native Result.
  /// </summary>
  public virtual Result SetFragmentDuration(double value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetFragmentDuration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same long-getter and double-setter pairing as the fragment duration above.
  /// </summary>
  public virtual long GetSegmentDuration() {
    long ret = ModulePINVOKE.CPackage_GetSegmentDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetSegmentDuration(double value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetSegmentDuration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native flag directly, with no Result.
  /// </summary>
  public virtual bool GetCoordinatedSegments() {
    bool ret = ModulePINVOKE.CPackage_GetCoordinatedSegments(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetCoordinatedSegments(bool value) {
    Result ret = new Result(ModulePINVOKE.CPackage_SetCoordinatedSegments(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count pairs with GetMetadata(index). Valid indexes are presumably from 0 up to the count
  /// minus one, and range checking happens on the native side.
  /// </summary>
  public virtual int GetMetadataCount() {
    int ret = ModulePINVOKE.CPackage_GetMetadataCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code, for example for an index with no entry, comes back as null.
  /// Otherwise the result is a new owning CPackageMetadata wrapper.
  /// </summary>
  public virtual CPackageMetadata GetMetadata(int index) {
    IntPtr cPtr = ModulePINVOKE.CPackage_GetMetadata(swigCPtr, index);
    CPackageMetadata ret = (cPtr == IntPtr.Zero) ? null : new CPackageMetadata(cPtr, true);
    CPackageMetadata.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the metadata's native pointer, or a zero handle for null, and returns the native
  /// outcome.
  /// </summary>
  public virtual Result AddMetadata(CPackageMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CPackage_AddMetadata(swigCPtr, CPackageMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the current encryption object as a new owning wrapper, or null when the native side
  /// has none.
  /// </summary>
  public virtual CPackageEncryption GetEncryption() {
    IntPtr cPtr = ModulePINVOKE.CPackage_GetEncryption(swigCPtr);
    CPackageEncryption ret = (cPtr == IntPtr.Zero) ? null : new CPackageEncryption(cPtr, true);
    CPackageEncryption.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native side creates the encryption object and writes its pointer into the zeroed slot.
  /// encryption is set in the finally block, so it is null whenever nothing was written, even if an
  /// exception is thrown.
  /// </summary>
  public virtual Result AddEncryption(out CPackageEncryption encryption) {
    IntPtr encryption_ptr = Marshal.AllocHGlobal(8);
    HandleRef encryption_ptr_href = new HandleRef(encryption_ptr, encryption_ptr);
    Marshal.WriteIntPtr(encryption_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CPackage_AddEncryption(swigCPtr, encryption_ptr_href), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr encryption_ptr_ptr = Marshal.ReadIntPtr(encryption_ptr);
      Marshal.FreeHGlobal(encryption_ptr);
      if (encryption_ptr_ptr == IntPtr.Zero)
        encryption = null;
      else {
        encryption = new CPackageEncryption(encryption_ptr_ptr, true);
        CPackageEncryption.AutoUpcast(ref encryption);
      }
    }
  }

  /// <summary>
  /// Pairs with GetVideoMedia(index). MaxVideoMedia, at the end of the class, exposes a native
  /// limit read once.
  /// </summary>
  public int GetVideoMediaCount() {
    int ret = ModulePINVOKE.CPackage_GetVideoMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the video media at index as an owning wrapper, or null when the native pointer is
  /// zero.
  /// </summary>
  public CPackageVideoMedia GetVideoMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CPackage_GetVideoMedia(swigCPtr, index);
    CPackageVideoMedia ret = (cPtr == IntPtr.Zero) ? null : new CPackageVideoMedia(cPtr, true);
    CPackageVideoMedia.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The properties go in as a handle. The new media comes back through the zeroed slot and is
  /// wrapped with ownership, or set to null when the slot stays zero.
  /// </summary>
  public virtual Result AddVideoMedia(CVideoProperties properties, out CPackageVideoMedia media) {
    IntPtr media_ptr = Marshal.AllocHGlobal(8);
    HandleRef media_ptr_href = new HandleRef(media_ptr, media_ptr);
    Marshal.WriteIntPtr(media_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CPackage_AddVideoMedia(swigCPtr, CVideoProperties.getCPtr(properties), media_ptr_href), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr media_ptr_ptr = Marshal.ReadIntPtr(media_ptr);
      Marshal.FreeHGlobal(media_ptr);
      if (media_ptr_ptr == IntPtr.Zero)
        media = null;
      else {
        media = new CPackageVideoMedia(media_ptr_ptr, true);
        CPackageVideoMedia.AutoUpcast(ref media);
      }
    }
  }

  /// <summary>
  /// Pairs with GetAudioMedia(index), with MaxAudioMedia as the related native limit.
  /// </summary>
  public int GetAudioMediaCount() {
    int ret = ModulePINVOKE.CPackage_GetAudioMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer gives null, as with the video getter.
  /// </summary>
  public CPackageAudioMedia GetAudioMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CPackage_GetAudioMedia(swigCPtr, index);
    CPackageAudioMedia ret = (cPtr == IntPtr.Zero) ? null : new CPackageAudioMedia(cPtr, true);
    CPackageAudioMedia.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same slot pattern as AddVideoMedia, for audio: media is assigned in finally, so it is set even
  /// when the pending exception is rethrown.
  /// </summary>
  public virtual Result AddAudioMedia(CAudioProperties properties, out CPackageAudioMedia media) {
    IntPtr media_ptr = Marshal.AllocHGlobal(8);
    HandleRef media_ptr_href = new HandleRef(media_ptr, media_ptr);
    Marshal.WriteIntPtr(media_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CPackage_AddAudioMedia(swigCPtr, CAudioProperties.getCPtr(properties), media_ptr_href), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr media_ptr_ptr = Marshal.ReadIntPtr(media_ptr);
      Marshal.FreeHGlobal(media_ptr);
      if (media_ptr_ptr == IntPtr.Zero)
        media = null;
      else {
        media = new CPackageAudioMedia(media_ptr_ptr, true);
        CPackageAudioMedia.AutoUpcast(ref media);
      }
    }
  }

  /// <summary>
  /// Pairs with GetSubtitleMedia(index), with MaxSubtitleMedia as the related native limit.
  /// </summary>
  public int GetSubtitleMediaCount() {
    int ret = ModulePINVOKE.CPackage_GetSubtitleMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the subtitle media at index, or null for a zero pointer.
  /// </summary>
  public CPackageSubtitleMedia GetSubtitleMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CPackage_GetSubtitleMedia(swigCPtr, index);
    CPackageSubtitleMedia ret = (cPtr == IntPtr.Zero) ? null : new CPackageSubtitleMedia(cPtr, true);
    CPackageSubtitleMedia.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same slot pattern as the other Add*Media methods. A failed native call leaves the slot zero
  /// and media null.
  /// </summary>
  public virtual Result AddSubtitleMedia(CSubtitleProperties properties, out CPackageSubtitleMedia media) {
    IntPtr media_ptr = Marshal.AllocHGlobal(8);
    HandleRef media_ptr_href = new HandleRef(media_ptr, media_ptr);
    Marshal.WriteIntPtr(media_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CPackage_AddSubtitleMedia(swigCPtr, CSubtitleProperties.getCPtr(properties), media_ptr_href), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr media_ptr_ptr = Marshal.ReadIntPtr(media_ptr);
      Marshal.FreeHGlobal(media_ptr);
      if (media_ptr_ptr == IntPtr.Zero)
        media = null;
      else {
        media = new CPackageSubtitleMedia(media_ptr_ptr, true);
        CPackageSubtitleMedia.AutoUpcast(ref media);
      }
    }
  }

  /// <summary>
  /// Pairs with GetContainer(index) and changes through AddContainer and RemoveContainer.
  /// </summary>
  public int GetContainerCount() {
    int ret = ModulePINVOKE.CPackage_GetContainerCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the container at index as an owning wrapper, or null for a zero pointer.
  /// </summary>
  public CPackageContainer GetContainer(int index) {
    IntPtr cPtr = ModulePINVOKE.CPackage_GetContainer(swigCPtr, index);
    CPackageContainer ret = (cPtr == IntPtr.Zero) ? null : new CPackageContainer(cPtr, true);
    CPackageContainer.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// type is a native container type code, passed through unchanged. The created container comes
  /// back through the zeroed slot, and is null when the native side writes nothing.
  /// </summary>
  public virtual Result AddContainer(uint type, out CPackageContainer container) {
    IntPtr container_ptr = Marshal.AllocHGlobal(8);
    HandleRef container_ptr_href = new HandleRef(container_ptr, container_ptr);
    Marshal.WriteIntPtr(container_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CPackage_AddContainer(swigCPtr, type, container_ptr_href), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr container_ptr_ptr = Marshal.ReadIntPtr(container_ptr);
      Marshal.FreeHGlobal(container_ptr);
      if (container_ptr_ptr == IntPtr.Zero)
        container = null;
      else {
        container = new CPackageContainer(container_ptr_ptr, true);
        CPackageContainer.AutoUpcast(ref container);
      }
    }
  }

  /// <summary>
  /// Identifies the container by its native pointer. A null wrapper passes a zero handle.
  /// </summary>
  public virtual Result RemoveContainer(CPackageContainer container) {
    Result ret = new Result(ModulePINVOKE.CPackage_RemoveContainer(swigCPtr, CPackageContainer.getCPtr(container)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Begin and End each forward to the native package and report through a Result. Any ordering
  /// they require is enforced by the native side.
  /// </summary>
  public virtual Result Begin() {
    Result ret = new Result(ModulePINVOKE.CPackage_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards End to the native package. A recorded native exception is rethrown before the Result
  /// is returned.
  /// </summary>
  public virtual Result End() {
    Result ret = new Result(ModulePINVOKE.CPackage_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owned CProperties snapshot built by native code, or null on a zero pointer.
  /// </summary>
  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CPackage_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code as a uint. IsType tests this package against such a code.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CPackage_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native side decides whether this package matches the given type code.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPackage_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is declared virtual rather than override, so it is a separate method from
  /// object.GetHashCode. Hash-based collections that call through object do not use this native
  /// value.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CPackage_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This returns a CString, so it is a separate method from object.ToString. String formatting
  /// that goes through object does not call it.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CPackage_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a native reference. Upcast relies on this so that the owning wrapper it creates has a
  /// reference of its own.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CPackage_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Drops one native reference. This is separate from Dispose, which deletes the native object
  /// through delete_CPackage when the wrapper owns it.
  /// </summary>
  public void Release() {
    ModulePINVOKE.CPackage_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reports the native reference count, as changed by Acquire and Release.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CPackage_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These three limits are read from native getters once, when the type is first initialised, and
  /// do not change afterwards.
  /// </summary>
  public readonly static int MaxVideoMedia = ModulePINVOKE.CPackage_MaxVideoMedia_get();
  public readonly static int MaxAudioMedia = ModulePINVOKE.CPackage_MaxAudioMedia_get();
  public readonly static int MaxSubtitleMedia = ModulePINVOKE.CPackage_MaxSubtitleMedia_get();
}

}
