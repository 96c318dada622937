/*
 * Wraps a native media source object for .NET: each instance holds a pointer to it and forwards
 * its operations through ModulePINVOKE, turning any returned pointer into an owning wrapper, or
 * null when the pointer is zero. After most native calls the shared
 * ModulePINVOKE.SWIGPendingException is checked, so an error raised on the native side during that
 * call is rethrown here as a managed exception. Properties are read and written through typed
 * GetProperty and SetProperty overloads, and media streams are counted, described and added
 * separately for video, audio and subtitles. The native object is deleted by Dispose or the
 * finalizer, and only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

/// <summary>
/// Derives from the IProperties wrapper and implements CObject; the base class is built from an
/// upcast pointer, while this class keeps the pointer of the source object itself.
/// </summary>
public class CSource : IProperties, CObject {
  /// <summary>
  /// Native pointer used by every CSource_* call; Dispose sets it to a zero handle so later
  /// disposal skips the delete, and the HandleRef keeps this wrapper alive for the length of each
  /// native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; the base constructor receives
  /// CSource_SWIGUpcast(cPtr) rather than cPtr, so the base-class calls target their own part of
  /// the same object.
  /// </summary>
  public CSource(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSource_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so overloads that take wrapper arguments pass a null
  /// native pointer instead of throwing NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lets the garbage collector free an owned native object when Dispose was never called; Dispose
  /// suppresses this finalizer afterwards.
  /// </summary>
  ~CSource() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock on this instance, so a concurrent Dispose and finalizer cannot both delete
  /// the native object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The owner flag is cleared before delete_CSource is called, so even a re-entrant Dispose
        // cannot delete the same pointer twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSource(swigCPtr);
        }
        // The handle is reset whether or not this wrapper owned the object, so a non-owning
        // wrapper also stops referring to it.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base wrapper then releases its own state; it is called even when the handle was
      // already zero, so repeated Dispose calls also reach it.
      base.Dispose();
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CSource_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CSource dibObject) {
  }

  /// <summary>
  /// Wraps any CObject as a CSource: Acquire is called on the incoming object, then its interface
  /// pointer is wrapped with ownership, so disposing the result deletes through that pointer. No
  /// type check is made here; a null argument simply returns null.
  /// </summary>
  public static CSource Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CSource upcastedDibObject = new CSource(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastedDibObject);
    return upcastedDibObject;
  }

  /// <summary>
  /// A new object is created by Module.DebugProperties.Create on each read; nothing is cached in
  /// this wrapper.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates a new native source of the given type and owns it; if the native side reports a
  /// pending exception it is thrown after construction, leaving the owned pointer to the finalizer.
  /// </summary>
  public CSource(uint type) : this(ModulePINVOKE.new_CSource(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero native pointer yields null; otherwise the returned CVariant owns the native value and
  /// must be disposed by the caller. The wrapper is built before the pending-exception check, so on
  /// a throw it is left to its finalizer.
  /// </summary>
  public CVariant GetProperty(PropertyName name) {
    IntPtr ret = ModulePINVOKE.CSource_GetProperty_SWIG_0_0(swigCPtr, PropertyName.getCPtr(name));
    CVariant typedRet = (ret == IntPtr.Zero) ? null : new CVariant(ret, true);
    CVariant.AutoUpcast(ref typedRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedRet;
  }

  /// <summary>
  /// Same as the PropertyName overload, but the property is looked up by a CString name.
  /// </summary>
  public CVariant GetProperty(CString name) {
    IntPtr ret = ModulePINVOKE.CSource_GetProperty_SWIG_0_1(swigCPtr, CString.getCPtr(name));
    CVariant typedRet = (ret == IntPtr.Zero) ? null : new CVariant(ret, true);
    CVariant.AutoUpcast(ref typedRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedRet;
  }

  /// <summary>
  /// The native call writes its result into an 8-byte unmanaged slot, enough for one pointer on
  /// 64-bit and 32-bit processes. The slot starts at zero, so if the native side writes nothing,
  /// value comes out null.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariant value) {
    IntPtr outPtr = Marshal.AllocHGlobal(8);
    HandleRef outRef = new HandleRef(outPtr, outPtr);
    Marshal.WriteIntPtr(outPtr, IntPtr.Zero);
    try {
      Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), outRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return typedReturn;
    } finally {
      IntPtr resultPtr = Marshal.ReadIntPtr(outPtr);
      Marshal.FreeHGlobal(outPtr);
      if (resultPtr == IntPtr.Zero) {
        value = null;
      }
      else {
        value = new CVariant(resultPtr, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Overrides the base overload; it uses the same zero-initialised pointer slot and finally-block
  /// read-back as the PropertyName version, keyed by a CString name.
  /// </summary>
  public override Result GetProperty(CString name, out CVariant value) {
    IntPtr outPtr = Marshal.AllocHGlobal(8);
    HandleRef outRef = new HandleRef(outPtr, outPtr);
    Marshal.WriteIntPtr(outPtr, IntPtr.Zero);
    try {
      Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_3(swigCPtr, CString.getCPtr(name), outRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return typedReturn;
    } finally {
      IntPtr resultPtr = Marshal.ReadIntPtr(outPtr);
      Marshal.FreeHGlobal(outPtr);
      if (resultPtr == IntPtr.Zero) {
        value = null;
      }
      else {
        value = new CVariant(resultPtr, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// length and data are passed to the native call unchanged; the buffer at data belongs to the
  /// caller and is neither allocated nor freed here.
  /// </summary>
  public override Result GetProperty(PropertyName name, int length, IntPtr data) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  /// <summary>
  /// Primitive out values are marshalled straight from the native call into value, so no unmanaged
  /// slot is needed; the overloads below follow the same pattern for each numeric type.
  /// </summary>
  public Result GetProperty(PropertyName name, out bool value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result GetProperty(PropertyName name, out sbyte value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result GetProperty(PropertyName name, out byte value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result GetProperty(PropertyName name, out short value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result GetProperty(PropertyName name, out ushort value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result GetProperty(PropertyName name, out int value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_11(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result GetProperty(PropertyName name, out uint value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_12(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result GetProperty(PropertyName name, out long value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result GetProperty(PropertyName name, out ulong value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result GetProperty(PropertyName name, out float value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result GetProperty(PropertyName name, out double value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  /// <summary>
  /// The caller supplies the pointer-to-pointer target itself; getCPtr turns a null wrapper into a
  /// zero pointer.
  /// </summary>
  public Result GetProperty(PropertyName name, SWIGTYPE_p_p_void value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_p_void.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  /// <summary>
  /// Uses the same pointer-slot pattern as the CVariant overload, wrapping a nonzero result in an
  /// owning CObjectSwigImpl.
  /// </summary>
  public Result GetProperty(PropertyName name, out CObjectSwigImpl value) {
    IntPtr outPtr = Marshal.AllocHGlobal(8);
    HandleRef outRef = new HandleRef(outPtr, outPtr);
    Marshal.WriteIntPtr(outPtr, IntPtr.Zero);
    try {
      Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), outRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return typedReturn;
    } finally {
      IntPtr resultPtr = Marshal.ReadIntPtr(outPtr);
      Marshal.FreeHGlobal(outPtr);
      if (resultPtr == IntPtr.Zero) {
        value = null;
      }
      else {
        value = new CObjectSwigImpl(resultPtr, true);
        CObjectSwigImpl.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Pointer-slot pattern again; a nonzero result becomes an owning CString that the caller must
  /// dispose.
  /// </summary>
  public Result GetProperty(PropertyName name, out CString value) {
    IntPtr outPtr = Marshal.AllocHGlobal(8);
    HandleRef outRef = new HandleRef(outPtr, outPtr);
    Marshal.WriteIntPtr(outPtr, IntPtr.Zero);
    try {
      Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), outRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return typedReturn;
    } finally {
      IntPtr resultPtr = Marshal.ReadIntPtr(outPtr);
      Marshal.FreeHGlobal(outPtr);
      if (resultPtr == IntPtr.Zero) {
        value = null;
      }
      else {
        value = new CString(resultPtr, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Pointer-slot pattern; a nonzero result becomes an owning CByteArray.
  /// </summary>
  public Result GetProperty(PropertyName name, out CByteArray value) {
    IntPtr outPtr = Marshal.AllocHGlobal(8);
    HandleRef outRef = new HandleRef(outPtr, outPtr);
    Marshal.WriteIntPtr(outPtr, IntPtr.Zero);
    try {
      Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), outRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return typedReturn;
    } finally {
      IntPtr resultPtr = Marshal.ReadIntPtr(outPtr);
      Marshal.FreeHGlobal(outPtr);
      if (resultPtr == IntPtr.Zero) {
        value = null;
      }
      else {
        value = new CByteArray(resultPtr, true);
        CByteArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Pointer-slot pattern; a nonzero result becomes an owning CProperties, a nested property set.
  /// </summary>
  public Result GetProperty(PropertyName name, out CProperties value) {
    IntPtr outPtr = Marshal.AllocHGlobal(8);
    HandleRef outRef = new HandleRef(outPtr, outPtr);
    Marshal.WriteIntPtr(outPtr, IntPtr.Zero);
    try {
      Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), outRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return typedReturn;
    } finally {
      IntPtr resultPtr = Marshal.ReadIntPtr(outPtr);
      Marshal.FreeHGlobal(outPtr);
      if (resultPtr == IntPtr.Zero) {
        value = null;
      }
      else {
        value = new CProperties(resultPtr, true);
        CProperties.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Pointer-slot pattern; a nonzero result becomes an owning CVariantArray.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariantArray value) {
    IntPtr outPtr = Marshal.AllocHGlobal(8);
    HandleRef outRef = new HandleRef(outPtr, outPtr);
    Marshal.WriteIntPtr(outPtr, IntPtr.Zero);
    try {
      Result typedReturn = new Result(ModulePINVOKE.CSource_GetProperty_SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), outRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return typedReturn;
    } finally {
      IntPtr resultPtr = Marshal.ReadIntPtr(outPtr);
      Marshal.FreeHGlobal(outPtr);
      if (resultPtr == IntPtr.Zero) {
        value = null;
      }
      else {
        value = new CVariantArray(resultPtr, true);
        CVariantArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Each SetProperty overload returns the native Result wrapped with ownership and rethrows any
  /// pending native exception; wrapper arguments pass through getCPtr, so null becomes a zero
  /// pointer.
  /// </summary>
  public Result SetProperty(PropertyName name, CVariant value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_0(swigCPtr, PropertyName.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public override Result SetProperty(CString name, CVariant value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_1(swigCPtr, CString.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  /// <summary>
  /// Raw-buffer setter; data is passed through as-is and its memory stays with the caller.
  /// </summary>
  public override Result SetProperty(PropertyName name, int length, IntPtr data) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, bool value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_3(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, char value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, sbyte value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, byte value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, short value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_7(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, ushort value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, int value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, uint value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, long value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_13(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, ulong value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_14(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, float value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, double value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  /// <summary>
  /// The IntPtr is passed as a plain value; this wrapper does not read or keep the memory it points
  /// to.
  /// </summary>
  public Result SetProperty(PropertyName name, IntPtr value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, string value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, SWIGTYPE_p_wchar_t value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_wchar_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  /// <summary>
  /// CObject is an interface with no static getCPtr, so the pointer comes from GetInterfaceCPtr,
  /// with null mapped to a zero handle by hand.
  /// </summary>
  public Result SetProperty(PropertyName name, CObject value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), (value == null) ? new HandleRef(null, IntPtr.Zero) : value.GetInterfaceCPtr()), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, CString value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, CByteArray value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, CProperties value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), CProperties.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  public Result SetProperty(PropertyName name, CVariantArray value) {
    Result typedReturn = new Result(ModulePINVOKE.CSource_SetProperty_SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), CVariantArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedReturn;
  }

  /// <summary>
  /// A zero native pointer yields null rather than a wrapper; a returned CVideoProperties owns its
  /// native object.
  /// </summary>
  public virtual CVideoProperties GetVideoProperties(int index) {
    IntPtr ret = ModulePINVOKE.CSource_GetVideoProperties(swigCPtr, index);
    CVideoProperties typedRet = (ret == IntPtr.Zero) ? null : new CVideoProperties(ret, true);
    CVideoProperties.AutoUpcast(ref typedRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedRet;
  }

  /// <summary>
  /// Returned straight from the native source; the Get*Properties methods take an index into these
  /// per-kind media lists.
  /// </summary>
  public virtual int GetVideoMediaCount() {
    int ret = ModulePINVOKE.CSource_GetVideoMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetAudioMediaCount() {
    int ret = ModulePINVOKE.CSource_GetAudioMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null-or-owning-wrapper handling as GetVideoProperties, for the audio media at index.
  /// </summary>
  public virtual CAudioProperties GetAudioProperties(int index) {
    IntPtr ret = ModulePINVOKE.CSource_GetAudioProperties(swigCPtr, index);
    CAudioProperties typedRet = (ret == IntPtr.Zero) ? null : new CAudioProperties(ret, true);
    CAudioProperties.AutoUpcast(ref typedRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedRet;
  }

  public virtual int GetSubtitleMediaCount() {
    int ret = ModulePINVOKE.CSource_GetSubtitleMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null-or-owning-wrapper handling, for the subtitle media at index.
  /// </summary>
  public virtual CSubtitleProperties GetSubtitleProperties(int index) {
    IntPtr ret = ModulePINVOKE.CSource_GetSubtitleProperties(swigCPtr, index);
    CSubtitleProperties typedRet = (ret == IntPtr.Zero) ? null : new CSubtitleProperties(ret, true);
    CSubtitleProperties.AutoUpcast(ref typedRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedRet;
  }

  public virtual bool IsVideoReady() {
    bool ret = ModulePINVOKE.CSource_IsVideoReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike IsVideoReady, readiness is asked per audio index.
  /// </summary>
  public virtual bool IsAudioReady(int index) {
    bool ret = ModulePINVOKE.CSource_IsAudioReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The timeout in milliseconds is passed to the native call, and its boolean result is returned
  /// unchanged.
  /// </summary>
  public virtual bool WaitForMedia(int milliseconds) {
    bool ret = ModulePINVOKE.CSource_WaitForMedia(swigCPtr, milliseconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The properties are passed by pointer through getCPtr; the caller's wrapper keeps ownership,
  /// since ownership is not transferred here.
  /// </summary>
  public virtual Result AddVideoMedia(CVideoProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSource_AddVideoMedia(swigCPtr, CVideoProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddAudioMedia(CAudioProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSource_AddAudioMedia(swigCPtr, CAudioProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddSubtitleMedia(CSubtitleProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSource_AddSubtitleMedia(swigCPtr, CSubtitleProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zero-initialised pointer slot as the out GetProperty overloads: response is null
  /// when the native side writes no reply, otherwise an owning CDeviceMessage, and it is set in
  /// finally even on a throw.
  /// </summary>
  public virtual Result Message(CDeviceMessage request, out CDeviceMessage response) {
    IntPtr outPtr = Marshal.AllocHGlobal(8);
    HandleRef outRef = new HandleRef(outPtr, outPtr);
    Marshal.WriteIntPtr(outPtr, IntPtr.Zero);
    try {
      Result typedReturn = new Result(ModulePINVOKE.CSource_Message(swigCPtr, CDeviceMessage.getCPtr(request), outRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return typedReturn;
    } finally {
      IntPtr resultPtr = Marshal.ReadIntPtr(outPtr);
      Marshal.FreeHGlobal(outPtr);
      if (resultPtr == IntPtr.Zero) {
        response = null;
      }
      else {
        response = new CDeviceMessage(resultPtr, true);
        CDeviceMessage.AutoUpcast(ref response);
      }
    }
  }

  /// <summary>
  /// Type code reported by the native object; IsType compares against such codes on the native
  /// side.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSource_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSource_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so this hides object.GetHashCode for calls made through a
  /// CSource reference; the value comes from the native object.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSource_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Likewise hides object.ToString when called through CSource, and returns a CString that is null
  /// for a zero native pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr ret = ModulePINVOKE.CSource_ToString(swigCPtr);
    CString typedRet = (ret == IntPtr.Zero) ? null : new CString(ret, true);
    CString.AutoUpcast(ref typedRet);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return typedRet;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward straight to the native object without changing
  /// swigCPtr or the ownership flag; Upcast calls Acquire before taking ownership of the new
  /// wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSource_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSource_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSource_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These constants are read from the native library once, when the type is first initialised, so
  /// their values always match the loaded native code and should not be copied as literals.
  /// </summary>
  public readonly static int MaxAudioMedia = ModulePINVOKE.CSource_MaxAudioMedia_get();
  public readonly static int MaxAudioChannel = ModulePINVOKE.CSource_MaxAudioChannel_get();
  public readonly static int MaxSubtitleMedia = ModulePINVOKE.CSource_MaxSubtitleMedia_get();
  /// <summary>
  /// Reference-input selector values, also fetched from the native side; compare them by name
  /// rather than by their numeric values.
  /// </summary>
  public readonly static int ReferenceInputSource_Unknown = ModulePINVOKE.CSource_ReferenceInputSource_Unknown_get();
  public readonly static int ReferenceInputSource_Input1 = ModulePINVOKE.CSource_ReferenceInputSource_Input1_get();
  public readonly static int ReferenceInputSource_Input2 = ModulePINVOKE.CSource_ReferenceInputSource_Input2_get();
  public readonly static int ReferenceInputSource_Input3 = ModulePINVOKE.CSource_ReferenceInputSource_Input3_get();
  public readonly static int ReferenceInputSource_Input4 = ModulePINVOKE.CSource_ReferenceInputSource_Input4_get();
  public readonly static int ReferenceInputSource_Input5 = ModulePINVOKE.CSource_ReferenceInputSource_Input5_get();
  public readonly static int ReferenceInputSource_Input6 = ModulePINVOKE.CSource_ReferenceInputSource_Input6_get();
  public readonly static int ReferenceInputSource_Input7 = ModulePINVOKE.CSource_ReferenceInputSource_Input7_get();
  public readonly static int ReferenceInputSource_Input8 = ModulePINVOKE.CSource_ReferenceInputSource_Input8_get();
  public readonly static int ReferenceInputSource_FreeRun = ModulePINVOKE.CSource_ReferenceInputSource_FreeRun_get();
}

}
