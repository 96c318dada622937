/*
 * Wraps a native package-encryption object for managed code. Each method forwards to a matching
 * ModulePINVOKE entry point, passing the stored native pointer, and turns any returned pointer
 * into a new owning managed wrapper, or null for a zero pointer. After every native call the
 * method checks ModulePINVOKE.SWIGPendingException and rethrows any exception the native side
 * recorded, so native errors surface as managed exceptions and not only through a returned Result.
 * Object-valued out parameters go through an eight-byte unmanaged slot that is zeroed before the
 * call, then read, freed and wrapped in a finally block. The same native object is known by two
 * pointers: the one kept here and an upcast one handed to the base type, and Dispose clears this
 * one before letting the base type clean up its own.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Managed handle to one native encryption object. Besides typed property access by name, it
  /// exposes the owning package, timing values, content naming, and indexed collections of keys and
  /// protection systems that grow through AddKey and AddProtectionSystem.
  /// </summary>
  public class CPackageEncryption : IProperties, CObject {
    /// <summary>
    /// Raw native pointer for this type, passed as the first argument of every instance call. It is
    /// kept apart from the pointer the base type holds, which comes from
    /// CPackageEncryption_SWIGUpcast. It becomes a zero handle after Dispose, so any instance call
    /// made after that passes a null native pointer.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base type receives the upcast form of cPtr together with the ownership flag, while this
    /// class keeps the original cPtr. Wrapping it in a HandleRef tied to this instance keeps the
    /// wrapper from being collected while a native call that uses it is still running.
    /// </summary>
    public CPackageEncryption(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageEncryption_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Static so it can be called with a null reference. A null wrapper maps to a zero pointer, so
    /// a null argument reaches native code as a null pointer instead of causing a managed
    /// dereference.
    /// </summary>
    public static HandleRef getCPtr(CPackageEncryption obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on the instance, so two threads disposing at once cannot both delete the
    /// native object. The ownership flag is cleared before delete_CPackageEncryption runs, and the
    /// pointer is then replaced by a zero handle, so a second call skips straight to the base
    /// Dispose. A non-owning wrapper only drops its pointer and leaves the native object alone. The
    /// base Dispose runs in every case, still inside the lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CPackageEncryption(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Explicit interface member hidden from editor completion. It asks native code for this
    /// object's CObject interface pointer, which is what Upcast and SetProperty(name, CObject) use
    /// when given any CObject.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef CObject.GetInterfaceCPtr() { return new HandleRef(this, ModulePINVOKE.CPackageEncryption_CObject_GetInterfaceCPtr(swigCPtr.Handle)); } 

    /// <summary>
    /// Has no body, so the reference passed in is left unchanged; Upcast calls it on its result.
    /// </summary>
    public static void AutoUpcast(ref Obratia.Dib.CPackageEncryption dibObject) {
    }

    /// <summary>
    /// Performs no type check of its own: any non-null CObject has its interface pointer wrapped as
    /// this type. A null argument returns null without touching native code.
    /// </summary>
    public static CPackageEncryption Upcast(CObject dibObject) {
      if (dibObject == null)
        return null;
      // Acquire runs before the new wrapper is created with ownership set to true. The new
      // wrapper's claim on the native object is therefore backed by an acquisition of its own,
      // rather than being taken over from the argument.
      dibObject.Acquire();
      CPackageEncryption __ret = new CPackageEncryption(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref __ret);
      return __ret;
    }

    /// <summary>
    /// Built afresh on every read by Module.DebugProperties.Create, which receives this wrapper.
    /// </summary>
    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

    /// <summary>
    /// Static, so no instance is needed. Length goes to native code unchanged, with no range check
    /// on the managed side. A zero native result becomes null; otherwise the result is returned as
    /// an owning CByteArray.
    /// </summary>
    public static CByteArray GetRandomValue(int length) {
      IntPtr cPtr = ModulePINVOKE.CPackageEncryption_GetRandomValue(length);
      CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
      Obratia.Dib.CByteArray.AutoUpcast(ref ret);
      // The result wrapper already exists when this check runs. If native code recorded an
      // exception, that wrapper is dropped and the exception is thrown in place of a return.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Value-returning lookup by PropertyName. No Result comes back here, and a zero native pointer
    /// simply gives null. The overloads with an out parameter also report a Result.
    /// </summary>
    public CVariant GetProperty(PropertyName name) {
      IntPtr cPtr = ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name));
      CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
      Obratia.Dib.CVariant.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same lookup keyed by a CString name and routed to its own native entry point.
    /// </summary>
    public CVariant GetProperty(CString name) {
      IntPtr cPtr = ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name));
      CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
      Obratia.Dib.CVariant.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Eight bytes are enough to hold a pointer in both 32-bit and 64-bit processes. The slot is
    /// zeroed first, so if native code writes nothing, the read below yields zero. For example, if
    /// native code stores pointer p, value becomes an owning CVariant around p; if it stores
    /// nothing, value is null while ret still carries the status.
    /// </summary>
    public Result GetProperty(PropertyName name, out CVariant value) {
      IntPtr out_value = Marshal.AllocHGlobal(8);
      HandleRef p_value = new HandleRef(out_value, out_value);
      Marshal.WriteIntPtr(out_value, IntPtr.Zero);
      try {
        Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), p_value), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } finally {
        // The finally block runs on both the normal path and the throwing path. The unmanaged slot
        // is therefore always freed and value is always assigned, even when a pending native
        // exception is being rethrown.
        IntPtr __value = Marshal.ReadIntPtr(out_value);
        Marshal.FreeHGlobal(out_value);
        if(__value == IntPtr.Zero)
          value = null;
        else {
          value = new CVariant(__value, true);
          Obratia.Dib.CVariant.AutoUpcast(ref value);
        }
      }
    }

    /// <summary>
    /// Overrides the base type's CString-keyed accessor; the slot handling matches the PropertyName
    /// overload above.
    /// </summary>
    public override Result GetProperty(CString name, out CVariant value) {
      IntPtr out_value = Marshal.AllocHGlobal(8);
      HandleRef p_value = new HandleRef(out_value, out_value);
      Marshal.WriteIntPtr(out_value, IntPtr.Zero);
      try {
        Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_3(swigCPtr, CString.getCPtr(name), p_value), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } finally {
        IntPtr __value = Marshal.ReadIntPtr(out_value);
        Marshal.FreeHGlobal(out_value);
        if(__value == IntPtr.Zero)
          value = null;
        else {
          value = new CVariant(__value, true);
          Obratia.Dib.CVariant.AutoUpcast(ref value);
        }
      }
    }

    /// <summary>
    /// Raw form: the caller supplies a buffer pointer and its length, and both go to native code
    /// unchanged. No managed check of size or null is made, so the buffer must stay valid and large
    /// enough for the duration of the call.
    /// </summary>
    public override Result GetProperty(PropertyName name, int length, IntPtr data) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), length, data), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Primitive out overloads let the interop layer write value directly, so no unmanaged slot is
    /// needed. Value holds whatever the native call left there, so check ret before relying on it.
    /// </summary>
    public Result GetProperty(PropertyName name, out bool value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), out value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result GetProperty(PropertyName name, out sbyte value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), out value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result GetProperty(PropertyName name, out byte value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), out value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result GetProperty(PropertyName name, out short value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), out value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result GetProperty(PropertyName name, out ushort value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), out value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result GetProperty(PropertyName name, out int value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_11(swigCPtr, PropertyName.getCPtr(name), out value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result GetProperty(PropertyName name, out uint value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_12(swigCPtr, PropertyName.getCPtr(name), out value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result GetProperty(PropertyName name, out long value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), out value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result GetProperty(PropertyName name, out ulong value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), out value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result GetProperty(PropertyName name, out float value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), out value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result GetProperty(PropertyName name, out double value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), out value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Passes the native address held by the pointer-to-pointer wrapper and leaves native code to
    /// write through it. Unlike the out overloads, nothing is allocated, wrapped or freed here.
    /// </summary>
    public Result GetProperty(PropertyName name, SWIGTYPE_p_p_void value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_p_void.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Object-valued lookup: a written pointer is wrapped as an owning CObjectSwigImpl, and the
    /// slot handling matches the CVariant overload.
    /// </summary>
    public Result GetProperty(PropertyName name, out CObjectSwigImpl value) {
      IntPtr out_value = Marshal.AllocHGlobal(8);
      HandleRef p_value = new HandleRef(out_value, out_value);
      Marshal.WriteIntPtr(out_value, IntPtr.Zero);
      try {
        Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), p_value), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } finally {
        IntPtr __value = Marshal.ReadIntPtr(out_value);
        Marshal.FreeHGlobal(out_value);
        if(__value == IntPtr.Zero)
          value = null;
        else {
          value = new CObjectSwigImpl(__value, true);
          Obratia.Dib.CObjectSwigImpl.AutoUpcast(ref value);
        }
      }
    }

    /// <summary>
    /// This overload and the CByteArray, CProperties and CVariantArray overloads below repeat the
    /// same slot handling. Each wraps a non-zero result in its own owning type and otherwise yields
    /// null.
    /// </summary>
    public Result GetProperty(PropertyName name, out CString value) {
      IntPtr out_value = Marshal.AllocHGlobal(8);
      HandleRef p_value = new HandleRef(out_value, out_value);
      Marshal.WriteIntPtr(out_value, IntPtr.Zero);
      try {
        Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), p_value), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } finally {
        IntPtr __value = Marshal.ReadIntPtr(out_value);
        Marshal.FreeHGlobal(out_value);
        if(__value == IntPtr.Zero)
          value = null;
        else {
          value = new CString(__value, true);
          Obratia.Dib.CString.AutoUpcast(ref value);
        }
      }
    }

    /// <summary>
    /// A non-zero written pointer becomes an owning CByteArray.
    /// </summary>
    public Result GetProperty(PropertyName name, out CByteArray value) {
      IntPtr out_value = Marshal.AllocHGlobal(8);
      HandleRef p_value = new HandleRef(out_value, out_value);
      Marshal.WriteIntPtr(out_value, IntPtr.Zero);
      try {
        Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), p_value), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } finally {
        IntPtr __value = Marshal.ReadIntPtr(out_value);
        Marshal.FreeHGlobal(out_value);
        if(__value == IntPtr.Zero)
          value = null;
        else {
          value = new CByteArray(__value, true);
          Obratia.Dib.CByteArray.AutoUpcast(ref value);
        }
      }
    }

    /// <summary>
    /// A non-zero written pointer becomes an owning CProperties.
    /// </summary>
    public Result GetProperty(PropertyName name, out CProperties value) {
      IntPtr out_value = Marshal.AllocHGlobal(8);
      HandleRef p_value = new HandleRef(out_value, out_value);
      Marshal.WriteIntPtr(out_value, IntPtr.Zero);
      try {
        Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), p_value), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } finally {
        IntPtr __value = Marshal.ReadIntPtr(out_value);
        Marshal.FreeHGlobal(out_value);
        if(__value == IntPtr.Zero)
          value = null;
        else {
          value = new CProperties(__value, true);
          Obratia.Dib.CProperties.AutoUpcast(ref value);
        }
      }
    }

    /// <summary>
    /// A non-zero written pointer becomes an owning CVariantArray.
    /// </summary>
    public Result GetProperty(PropertyName name, out CVariantArray value) {
      IntPtr out_value = Marshal.AllocHGlobal(8);
      HandleRef p_value = new HandleRef(out_value, out_value);
      Marshal.WriteIntPtr(out_value, IntPtr.Zero);
      try {
        Result ret = new Result(ModulePINVOKE.CPackageEncryption_GetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), p_value), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } finally {
        IntPtr __value = Marshal.ReadIntPtr(out_value);
        Marshal.FreeHGlobal(out_value);
        if(__value == IntPtr.Zero)
          value = null;
        else {
          value = new CVariantArray(__value, true);
          Obratia.Dib.CVariantArray.AutoUpcast(ref value);
        }
      }
    }

    /// <summary>
    /// Setters forward the name and value and return the native Result. As with the getters, a
    /// recorded native exception is thrown instead of returning.
    /// </summary>
    public Result SetProperty(PropertyName name, CVariant value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name), CVariant.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Overrides the base type's CString-keyed setter and uses a separate native entry point.
    /// </summary>
    public override Result SetProperty(CString name, CVariant value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name), CVariant.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Writes from a caller buffer: length and data go to native code unchanged, with no managed
    /// validation.
    /// </summary>
    public override Result SetProperty(PropertyName name, int length, IntPtr data) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), length, data), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The primitive setters from here to the double overload pass value by value, each through its
    /// own native entry point chosen by the C# overload.
    /// </summary>
    public Result SetProperty(PropertyName name, bool value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_3(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, char value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, sbyte value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, byte value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, short value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_7(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, ushort value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, int value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, uint value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, long value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_13(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, ulong value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_14(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, float value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, double value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Passes the pointer value itself, not the memory it points to; nothing here reads or frees
    /// that memory.
    /// </summary>
    public Result SetProperty(PropertyName name, IntPtr value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes a managed string directly; conversion is left to the interop declaration in
    /// ModulePINVOKE.
    /// </summary>
    public Result SetProperty(PropertyName name, string value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Passes the native address held by the wide-character pointer wrapper, with no conversion on
    /// the managed side.
    /// </summary>
    public Result SetProperty(PropertyName name, SWIGTYPE_p_wchar_t value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_wchar_t.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A null CObject is sent as a zero pointer. Otherwise the pointer returned by GetInterfaceCPtr
    /// is sent, so the stored object is identified by its interface pointer.
    /// </summary>
    public Result SetProperty(PropertyName name, CObject value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), value == null ? new HandleRef(null, IntPtr.Zero) : value.GetInterfaceCPtr()), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, CString value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The wrapper's native pointer is passed; this method does not dispose value or change its
    /// ownership flag.
    /// </summary>
    public Result SetProperty(PropertyName name, CByteArray value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), CByteArray.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, CProperties value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), CProperties.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetProperty(PropertyName name, CVariantArray value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), CVariantArray.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each call wraps the returned pointer in a new owning CPackage, so two calls produce two
    /// distinct managed wrappers. A zero pointer gives null.
    /// </summary>
    public CPackage GetPackage() {
      IntPtr cPtr = ModulePINVOKE.CPackageEncryption_GetPackage(swigCPtr);
      CPackage ret = (cPtr == IntPtr.Zero) ? null : new CPackage(cPtr, true);
      Obratia.Dib.CPackage.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returned as a plain long with no conversion on the managed side.
    /// </summary>
    public long GetTimeScale() {
      long ret = ModulePINVOKE.CPackageEncryption_GetTimeScale(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// GetPreroll returns a long while SetPreroll takes a double. The managed side converts
    /// neither, so any relation between the two values is decided in native code.
    /// </summary>
    public virtual long GetPreroll() {
      long ret = ModulePINVOKE.CPackageEncryption_GetPreroll(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Result SetPreroll(double value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetPreroll(swigCPtr, value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns a new owning CString on each call, or null for a zero pointer.
    /// </summary>
    public CString GetContentProviderName() {
      IntPtr cPtr = ModulePINVOKE.CPackageEncryption_GetContentProviderName(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      Obratia.Dib.CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Only the wrapper's native pointer is passed; value stays owned by the caller.
    /// </summary>
    public Result SetContentProviderName(CString value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetContentProviderName(swigCPtr, CString.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString GetContentIdentifier() {
      IntPtr cPtr = ModulePINVOKE.CPackageEncryption_GetContentIdentifier(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      Obratia.Dib.CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Stores the identifier through its native pointer; value stays owned by the caller.
    /// </summary>
    public Result SetContentIdentifier(CString value) {
      Result ret = new Result(ModulePINVOKE.CPackageEncryption_SetContentIdentifier(swigCPtr, CString.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Key count as native code reports it, with no caching on the managed side.
    /// </summary>
    public virtual int GetKeyCount() {
      int ret = ModulePINVOKE.CPackageEncryption_GetKeyCount(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Index is forwarded with no range check here, and a zero native pointer maps to null. Each
    /// call returns a new owning wrapper.
    /// </summary>
    public virtual CPackageEncryptionKey GetKey(int index) {
      IntPtr cPtr = ModulePINVOKE.CPackageEncryption_GetKey(swigCPtr, index);
      CPackageEncryptionKey ret = (cPtr == IntPtr.Zero) ? null : new CPackageEncryptionKey(cPtr, true);
      Obratia.Dib.CPackageEncryptionKey.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Native code creates the key and writes it to the slot. Key is an owning wrapper when a
    /// pointer was written and null otherwise, while ret carries the status.
    /// </summary>
    public virtual Result AddKey(out CPackageEncryptionKey key) {
      IntPtr out_key = Marshal.AllocHGlobal(8);
      HandleRef p_key = new HandleRef(out_key, out_key);
      Marshal.WriteIntPtr(out_key, IntPtr.Zero);
      try {
        Result ret = new Result(ModulePINVOKE.CPackageEncryption_AddKey(swigCPtr, p_key), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } finally {
        IntPtr __key = Marshal.ReadIntPtr(out_key);
        Marshal.FreeHGlobal(out_key);
        if(__key == IntPtr.Zero)
          key = null;
        else {
          key = new CPackageEncryptionKey(__key, true);
          Obratia.Dib.CPackageEncryptionKey.AutoUpcast(ref key);
        }
      }
    }

    /// <summary>
    /// Protection-system count as native code reports it, with no caching on the managed side.
    /// </summary>
    public virtual int GetProtectionSystemCount() {
      int ret = ModulePINVOKE.CPackageEncryption_GetProtectionSystemCount(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Index is forwarded unchecked, and a zero native pointer maps to null, mirroring GetKey.
    /// </summary>
    public virtual CPackageProtectionSystem GetProtectionSystem(int index) {
      IntPtr cPtr = ModulePINVOKE.CPackageEncryption_GetProtectionSystem(swigCPtr, index);
      CPackageProtectionSystem ret = (cPtr == IntPtr.Zero) ? null : new CPackageProtectionSystem(cPtr, true);
      Obratia.Dib.CPackageProtectionSystem.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Type goes to native code unchanged. The new system is returned through the zeroed slot, so
    /// protection_system is null when nothing was written.
    /// </summary>
    public virtual Result AddProtectionSystem(uint type, out CPackageProtectionSystem protection_system) {
      IntPtr out_protection_system = Marshal.AllocHGlobal(8);
      HandleRef p_protection_system = new HandleRef(out_protection_system, out_protection_system);
      Marshal.WriteIntPtr(out_protection_system, IntPtr.Zero);
      try {
        Result ret = new Result(ModulePINVOKE.CPackageEncryption_AddProtectionSystem(swigCPtr, type, p_protection_system), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } finally {
        IntPtr __protection_system = Marshal.ReadIntPtr(out_protection_system);
        Marshal.FreeHGlobal(out_protection_system);
        if(__protection_system == IntPtr.Zero)
          protection_system = null;
        else {
          protection_system = new CPackageProtectionSystem(__protection_system, true);
          Obratia.Dib.CPackageProtectionSystem.AutoUpcast(ref protection_system);
        }
      }
    }

    /// <summary>
    /// Native type id for this object. IsType below asks native code whether the object matches a
    /// given id.
    /// </summary>
    public uint GetCObjectType() {
      uint ret = ModulePINVOKE.CPackageEncryption_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool IsType(uint type) {
      bool ret = ModulePINVOKE.CPackageEncryption_IsType(swigCPtr, type);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Declared virtual rather than override, so it hides the inherited GetHashCode. Calls made
    /// through a base-typed or object-typed reference, including those made by hash-based
    /// collections, do not reach this native hash.
    /// </summary>
    public virtual int GetHashCode() {
      int ret = ModulePINVOKE.CPackageEncryption_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Also hides the inherited ToString, and it returns a CString rather than a string. String
    /// formatting through an object reference does not call it.
    /// </summary>
    public virtual CString ToString() {
      IntPtr cPtr = ModulePINVOKE.CPackageEncryption_ToString(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      Obratia.Dib.CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Forwards to the native object with no managed bookkeeping. Upcast calls this on its argument
    /// before taking ownership.
    /// </summary>
    public void Acquire() {
      ModulePINVOKE.CPackageEncryption_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Forwards to the native object; this wrapper's ownership flag and pointer are left unchanged.
    /// </summary>
    public void Release() {
      ModulePINVOKE.CPackageEncryption_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns the count native code reports; this wrapper keeps no counter of its own.
    /// </summary>
    public int GetReferences() {
      int ret = ModulePINVOKE.CPackageEncryption_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
