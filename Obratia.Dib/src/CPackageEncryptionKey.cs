/*
 * Wraps a native package encryption key object so .NET code can read and write its fields and
 * named properties through ModulePINVOKE calls. The class keeps one native pointer in swigCPtr,
 * and each method passes that pointer to a matching native entry point. Native objects that come
 * back are wrapped in new owning wrappers, and a zero pointer becomes null. After each call a
 * pending native error is turned into a .NET exception. Dispose releases the native object only
 * when this wrapper owns it, and Upcast, Acquire and Release let several wrappers refer to the
 * same native object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Obratia.Dib {

using global::System;
using global::System.Runtime.InteropServices;
using global::System.ComponentModel;

/// <summary>
/// Inherits its property plumbing and the swigCMemOwn ownership flag from IProperties, and supplies
/// the CObject interface pointer explicitly.
/// </summary>
public class CPackageEncryptionKey : IProperties, CObject {
  /// <summary>
  /// Holds the native pointer for this wrapper's own type; it is zeroed on Dispose, and the
  /// HandleRef keeps this wrapper alive while a native call that receives it is running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer after CPackageEncryptionKey_SWIGUpcast has converted it to the
  /// base view, together with the ownership flag, while this class stores the unconverted pointer
  /// for its own calls. When cMemoryOwn is true, Dispose passes the pointer to the native delete.
  /// </summary>
  public CPackageEncryptionKey(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageEncryptionKey_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so every SetProperty overload that takes a wrapper
  /// accepts null and passes a null native pointer.
  /// </summary>
  public static HandleRef getCPtr(CPackageEncryptionKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this wrapper, so two Dispose calls cannot both reach the native delete.
  /// The ownership flag is cleared before the delete and the handle is zeroed after it, so a second
  /// Dispose skips both steps. A non-owning wrapper only forgets its pointer. base.Dispose is
  /// reached on every path, including when the handle was already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageEncryptionKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Hidden from editors because it is plumbing for other wrappers. SetProperty(PropertyName,
  /// CObject) and Upcast call it to get the pointer a native call expects for a CObject argument,
  /// which is not the same as swigCPtr.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)] 
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CPackageEncryptionKey_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The body is empty, so the reference passes through unchanged. Upcast and the other wrapper
  /// types call their AutoUpcast right after they construct a wrapper.
  /// </summary>
  public static void AutoUpcast(ref CPackageEncryptionKey dibObject) {
  }
  
  /// <summary>
  /// Null input gives null. Acquire runs before the new wrapper is built with ownership set to
  /// true, so that wrapper has a hold of its own to give up when its Dispose deletes it. The
  /// pointer comes from the source's CObject interface view, and the result is a second wrapper
  /// over the same native object, not a copy.
  /// </summary>
  public static CPackageEncryptionKey Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CPackageEncryptionKey  result = new CPackageEncryptionKey(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }
  
  /// <summary>
  /// Each read builds a new object from Module.DebugProperties.Create, so separate reads do not
  /// share an instance.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }
  

  /// <summary>
  /// Returns null when the native lookup yields a zero pointer. Otherwise the returned CVariant
  /// owns its native object and must be disposed by the caller. The pending-error check runs after
  /// the wrapper is made, so a native failure raises an exception instead of returning.
  /// </summary>
  public  CVariant GetProperty(PropertyName name) {
    IntPtr cPtr = ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Does the same as the PropertyName overload, except that the property is looked up by a CString
  /// name.
  /// </summary>
  public  CVariant GetProperty(CString name) {
    IntPtr cPtr = ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code writes its result pointer into an 8-byte unmanaged slot, which is wide enough for
  /// a pointer on 64-bit as well as 32-bit processes. The slot is zeroed first, so if native code
  /// writes nothing, value ends up null.
  /// </summary>
  public  Result GetProperty(PropertyName name, out CVariant value) {
    IntPtr tempValueptr = Marshal.AllocHGlobal(8);
    HandleRef temp_valueptr;
    temp_valueptr = new HandleRef(tempValueptr, tempValueptr);
    Marshal.WriteIntPtr(tempValueptr, IntPtr.Zero);
    Result ret;
    // The finally block runs whether the call returns or throws. It therefore frees the slot on
    // every path and assigns value on every path, which an out parameter requires before the
    // method exits, including when the exception is thrown.
    try {
        ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), temp_valueptr), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;

    }
    finally {
// The slot must be read before FreeHGlobal releases it. Reading after the free would use released
// memory.
IntPtr cPtr = Marshal.ReadIntPtr(tempValueptr);
      Marshal.FreeHGlobal(tempValueptr);
      // For example, a zero slot makes value null, and a non-zero slot makes value a new owning
      // CVariant over that pointer. The Result is returned either way, so the caller should check
      // it rather than assume value is set.
      if(cPtr == IntPtr.Zero) {
        value = null;
      }
      else{
        value = new CVariant(cPtr, true); 
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Uses the same slot-and-finally steps as the PropertyName version above, but looks the property
  /// up by a CString name. It overrides the base IProperties member, so calls made through a base
  /// reference land here.
  /// </summary>
  public override  Result GetProperty(CString name, out CVariant value) {
    IntPtr tempValueptr = Marshal.AllocHGlobal(8);
    HandleRef temp_valueptr;
    temp_valueptr = new HandleRef(tempValueptr, tempValueptr);
    Marshal.WriteIntPtr(tempValueptr, IntPtr.Zero);
    Result ret;
    try {
        ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_3(swigCPtr, CString.getCPtr(name), temp_valueptr), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;

    }
    finally {
IntPtr cPtr = Marshal.ReadIntPtr(tempValueptr);
      Marshal.FreeHGlobal(tempValueptr);
      if(cPtr == IntPtr.Zero) {
        value = null;
      }
      else{
        value = new CVariant(cPtr, true); 
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// No marshalling happens here. The caller supplies an unmanaged buffer of length bytes at data,
  /// and the native side fills it. Keeping the buffer valid and at least length bytes long is the
  /// caller's job.
  /// </summary>
  public override  Result GetProperty(PropertyName name, int length, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Plain value overloads like this one let the P/Invoke declaration marshal the out parameter
  /// directly, so no unmanaged slot or finally block is needed. The native Result says whether the
  /// value was filled in.
  /// </summary>
  public  Result GetProperty(PropertyName name, out bool value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result GetProperty(PropertyName name, out sbyte value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result GetProperty(PropertyName name, out byte value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result GetProperty(PropertyName name, out short value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result GetProperty(PropertyName name, out ushort value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result GetProperty(PropertyName name, out int value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_11(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result GetProperty(PropertyName name, out uint value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_12(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The entry point suffix jumps from 12 to 15 here. Every overload must stay paired with its own
  /// native entry point, because the suffix decides which native function runs.
  /// </summary>
  public  Result GetProperty(PropertyName name, out long value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result GetProperty(PropertyName name, out ulong value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result GetProperty(PropertyName name, out float value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result GetProperty(PropertyName name, out double value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller's pointer-to-pointer goes through unchanged, so the caller owns whatever native
  /// code writes through it. No wrapper is created.
  /// </summary>
  public  Result GetProperty(PropertyName name, SWIGTYPE_p_p_void value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_p_void.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same slot pattern, but the result is wrapped as a CObjectSwigImpl that owns the returned
  /// pointer.
  /// </summary>
  public  Result GetProperty(PropertyName name, out CObjectSwigImpl value) {
    IntPtr tempValueptr = Marshal.AllocHGlobal(8);
    HandleRef temp_valueptr;
    temp_valueptr = new HandleRef(tempValueptr, tempValueptr);
    Marshal.WriteIntPtr(tempValueptr, IntPtr.Zero);
    Result ret;
    try {
        ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), temp_valueptr), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;

    }
    finally {
IntPtr cPtr = Marshal.ReadIntPtr(tempValueptr);
      Marshal.FreeHGlobal(tempValueptr);
      if(cPtr == IntPtr.Zero) {
        value = null;
      }
      else{
        value = new CObjectSwigImpl(cPtr, true); 
        CObjectSwigImpl.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Same slot pattern. A non-zero result becomes an owning CString, and a zero result gives null.
  /// </summary>
  public  Result GetProperty(PropertyName name, out CString value) {
    IntPtr tempValueptr = Marshal.AllocHGlobal(8);
    HandleRef temp_valueptr;
    temp_valueptr = new HandleRef(tempValueptr, tempValueptr);
    Marshal.WriteIntPtr(tempValueptr, IntPtr.Zero);
    Result ret;
    try {
        ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), temp_valueptr), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;

    }
    finally {
IntPtr cPtr = Marshal.ReadIntPtr(tempValueptr);
      Marshal.FreeHGlobal(tempValueptr);
      if(cPtr == IntPtr.Zero) {
        value = null;
      }
      else{
        value = new CString(cPtr, true); 
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Same slot pattern. The native byte array comes back as an owning CByteArray wrapper, not as a
  /// managed byte[].
  /// </summary>
  public  Result GetProperty(PropertyName name, out CByteArray value) {
    IntPtr tempValueptr = Marshal.AllocHGlobal(8);
    HandleRef temp_valueptr;
    temp_valueptr = new HandleRef(tempValueptr, tempValueptr);
    Marshal.WriteIntPtr(tempValueptr, IntPtr.Zero);
    Result ret;
    try {
        ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), temp_valueptr), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;

    }
    finally {
IntPtr cPtr = Marshal.ReadIntPtr(tempValueptr);
      Marshal.FreeHGlobal(tempValueptr);
      if(cPtr == IntPtr.Zero) {
        value = null;
      }
      else{
        value = new CByteArray(cPtr, true); 
        CByteArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Same slot pattern. A nested property set comes back as an owning CProperties wrapper.
  /// </summary>
  public  Result GetProperty(PropertyName name, out CProperties value) {
    IntPtr tempValueptr = Marshal.AllocHGlobal(8);
    HandleRef temp_valueptr;
    temp_valueptr = new HandleRef(tempValueptr, tempValueptr);
    Marshal.WriteIntPtr(tempValueptr, IntPtr.Zero);
    Result ret;
    try {
        ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), temp_valueptr), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;

    }
    finally {
IntPtr cPtr = Marshal.ReadIntPtr(tempValueptr);
      Marshal.FreeHGlobal(tempValueptr);
      if(cPtr == IntPtr.Zero) {
        value = null;
      }
      else{
        value = new CProperties(cPtr, true); 
        CProperties.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Same slot pattern, producing an owning CVariantArray.
  /// </summary>
  public  Result GetProperty(PropertyName name, out CVariantArray value) {
    IntPtr tempValueptr = Marshal.AllocHGlobal(8);
    HandleRef temp_valueptr;
    temp_valueptr = new HandleRef(tempValueptr, tempValueptr);
    Marshal.WriteIntPtr(tempValueptr, IntPtr.Zero);
    Result ret;
    try {
        ret = new Result(ModulePINVOKE.CPackageEncryptionKey_GetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), temp_valueptr), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;

    }
    finally {
IntPtr cPtr = Marshal.ReadIntPtr(tempValueptr);
      Marshal.FreeHGlobal(tempValueptr);
      if(cPtr == IntPtr.Zero) {
        value = null;
      }
      else{
        value = new CVariantArray(cPtr, true); 
        CVariantArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// The value passes as its native pointer through CVariant.getCPtr, and a null value passes a
  /// zero pointer. This wrapper keeps its own reference to the value and passes no ownership.
  /// </summary>
  public  Result SetProperty(PropertyName name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base IProperties member, so a name-based set through a base reference goes to
  /// this object's native entry point.
  /// </summary>
  public override  Result SetProperty(CString name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes length and data to native code as is. The caller must keep the buffer valid and at
  /// least length bytes long.
  /// </summary>
  public override  Result SetProperty(PropertyName name, int length, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, bool value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_3(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A .NET char is a 16-bit UTF-16 code unit, and the P/Invoke declaration decides how it reaches
  /// native code.
  /// </summary>
  public  Result SetProperty(PropertyName name, char value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, sbyte value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, byte value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, short value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_7(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, ushort value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, int value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, uint value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, long value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_13(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, ulong value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_14(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, float value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, double value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, IntPtr value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The P/Invoke declaration marshals the managed string into native memory, so no CString wrapper
  /// is created.
  /// </summary>
  public  Result SetProperty(PropertyName name, string value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, SWIGTYPE_p_wchar_t value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_wchar_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the value's CObject interface pointer, not a getCPtr call, because CObject is an
  /// interface and has no static getCPtr. A null value passes a zero handle.
  /// </summary>
  public  Result SetProperty(PropertyName name, CObject value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), (value == null) ? new HandleRef(null, IntPtr.Zero) : value.GetInterfaceCPtr()), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, CString value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, CProperties value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), CProperties.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  Result SetProperty(PropertyName name, CVariantArray value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), CVariantArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every field getter from here on returns a new owning CString, or null when the native field
  /// pointer is zero. The caller should dispose the result.
  /// </summary>
  public virtual CString GetIdentifier() {
    IntPtr cPtr = ModulePINVOKE.CPackageEncryptionKey_GetIdentifier(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each field setter takes a managed string, which the P/Invoke declaration marshals. The Result
  /// reports whether the native object accepted it.
  /// </summary>
  public virtual Result SetIdentifier(string value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetIdentifier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the Seed field the same way: a new owning CString, or null for a zero native pointer.
  /// </summary>
  public virtual CString GetSeed() {
    IntPtr cPtr = ModulePINVOKE.CPackageEncryptionKey_GetSeed(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetSeed(string value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetSeed(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the Uri field the same way as the other field getters.
  /// </summary>
  public virtual CString GetUri() {
    IntPtr cPtr = ModulePINVOKE.CPackageEncryptionKey_GetUri(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetUri(string value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetUri(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the Value field as a new owning CString, or null for a zero native pointer.
  /// </summary>
  public virtual CString GetValue() {
    IntPtr cPtr = ModulePINVOKE.CPackageEncryptionKey_GetValue(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetValue(string value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetValue(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The initialization vector arrives as a CString, not as bytes, so any decoding is done
  /// elsewhere.
  /// </summary>
  public virtual CString GetInitializationVector() {
    IntPtr cPtr = ModulePINVOKE.CPackageEncryptionKey_GetInitializationVector(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetInitializationVector(string value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetInitializationVector(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The size is a byte, so it can only hold values from 0 to 255.
  /// </summary>
  public virtual byte GetInitializationVectorSize() {
    byte ret = ModulePINVOKE.CPackageEncryptionKey_GetInitializationVectorSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is limited to 0–255 by its byte type. Any further check happens natively and is
  /// reported through the returned Result.
  /// </summary>
  public virtual Result SetInitializationVectorSize(byte value) {
    Result ret = new Result(ModulePINVOKE.CPackageEncryptionKey_SetInitializationVectorSize(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual, unlike IsType, so calls through a derived wrapper still reach this class's native
  /// entry point.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CPackageEncryptionKey_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Answers from the native object's own type test, not from the .NET type of this wrapper.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPackageEncryptionKey_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides the inherited member instead of replacing it.
  /// Calls through an object-typed reference, such as those made by dictionaries, do not reach this
  /// native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CPackageEncryptionKey_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides the inherited member instead of overriding it, and returns a CString wrapper rather
  /// than a .NET string. Code that calls ToString through an object reference gets the inherited
  /// text instead.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CPackageEncryptionKey_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release act on the native object only. They do not change swigCMemOwn or swigCPtr,
  /// so Dispose still deletes an owned pointer on its own terms.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CPackageEncryptionKey_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calling this does not make the wrapper unusable, because the handle stays set. Any later call
  /// still passes the same pointer to native code.
  /// </summary>
  public void Release() {
    ModulePINVOKE.CPackageEncryptionKey_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native object's reference count as an int.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CPackageEncryptionKey_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
