/*
 * Wraps a native indexer object so managed code can configure it, run and wait for indexing over a
 * container reader, and then query durations, per-stream properties and sub-indexers, seek, and
 * load or save the index. Every member forwards to a native entry point on ModulePINVOKE with the
 * handle held in swigCPtr, wraps any returned native pointer in an owning managed object (or null
 * for a zero pointer), and then rethrows any exception the native layer queued during the call.
 * Results come back as owning Result objects, and values of object type come back through a
 * pointer-sized unmanaged slot that is always freed in a finally block. Disposal releases this
 * class's handle first and then lets CProperties release its own.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

/// <summary>
/// Holds two native handles for one object: swigCPtr here, and the pointer produced by
/// CIndexer_SWIGUpcast, which the CProperties base keeps and uses for the inherited members.
/// </summary>
public class CIndexer : CProperties {
  /// <summary>
  /// Native pointer for the indexer interface, paired with this wrapper in a HandleRef so the
  /// wrapper stays reachable while a native call that receives it is running. It is reset to a zero
  /// handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Wraps an existing native pointer without creating anything; cMemoryOwn decides whether Dispose
  /// calls delete_CIndexer. The base receives the upcast pointer, not cPtr itself, so both levels
  /// hold their own handle.
  /// </summary>
  public CIndexer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CIndexer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a new native indexer over the reader and takes ownership of it. A null reader is
  /// passed on as a zero handle through CContainerReader.getCPtr.
  /// </summary>
  public CIndexer(CContainerReader reader) : this(ModulePINVOKE.new_CIndexer(CContainerReader.getCPtr(reader)), true) {
    // Native calls cannot throw across the boundary, so errors are queued in SWIGPendingException
    // and rethrown here; the same check follows every native call in this class.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Lets callers pass a possibly null wrapper to native code: null becomes a HandleRef with a zero
  /// pointer rather than a NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CIndexer obj) {
    if (obj != null)
      return obj.swigCPtr;
    else
      return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Runs under a lock on this object, and because the handle is zeroed afterwards a second call
  /// skips the native release and only reaches base.Dispose again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before delete_CIndexer runs, so a re-entrant call on the same
          // thread (the lock is re-entrant) cannot issue a second delete for the same pointer.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CIndexer(swigCPtr);
        }
        // The handle is cleared whether or not this wrapper owned it, so later calls pass a zero
        // pointer instead of a released one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is always disposed, including for non-owning wrappers, so it can release the
      // upcast handle it keeps.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Builds a CIndexer wrapper over another wrapper's interface pointer; a null input gives null
  /// without touching native code.
  /// </summary>
  public static CIndexer Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    } else {
      // The new wrapper is created as an owner and will delete on disposal, so Acquire on the
      // source is called first to give it a claim of its own separate from dibObject's.
      dibObject.Acquire();
      // Uses GetInterfaceCPtr rather than getCPtr, so the pointer is the one the source object
      // exposes as its interface and not its concrete wrapper handle.
      CIndexer upcast = new CIndexer(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref upcast);
      return upcast;
    }
  }

  /// <summary>
  /// Each read creates a new object from Module.DebugProperties.Create for this instance; nothing
  /// is cached.
  /// </summary>
  public object DebugProperties { get {return Module.DebugProperties.Create(this);} }

  /// <summary>
  /// Has an empty body, so calls made after each wrap leave the reference exactly as it was.
  /// </summary>
  public static void AutoUpcast(ref CIndexer dibObject) {
  }

  /// <summary>
  /// The state constants are read from native code once, when the type is initialised, and are the
  /// values to compare with GetState and with the state argument passed to ProgressCallback.
  /// </summary>
  public static readonly uint Idle = ModulePINVOKE.CIndexer_Idle_get();
  public static readonly uint Active = ModulePINVOKE.CIndexer_Active_get();
  public static readonly uint Failed = ModulePINVOKE.CIndexer_Failed_get();
  public static readonly uint Complete = ModulePINVOKE.CIndexer_Complete_get();
  public static readonly uint Discontinuity = ModulePINVOKE.CIndexer_Discontinuity_get();
  /// <summary>
  /// Static and read on each access from native code, unlike GetVersion, which reads a version from
  /// a given path or stream.
  /// </summary>
  public static int Version {
    get {
      int ret = ModulePINVOKE.CIndexer_Version_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Factory alternative to the constructor: a zero pointer from native code yields null instead of
  /// a wrapper around a zero handle.
  /// </summary>
  public static CIndexer Create(CContainerReader reader) {
    IntPtr cPtr = ModulePINVOKE.CIndexer_Create(CContainerReader.getCPtr(reader));
    // The wrapper is created before the pending-exception check below, so a queued native error is
    // rethrown in place of returning it.
    CIndexer ret = (cPtr == IntPtr.Zero) ? null : new CIndexer(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the property as an owning CVariant, or null when native code returns no value; the
  /// CString overload below does the same with a string name.
  /// </summary>
  public CVariant GetProperty(PropertyName name) {
    IntPtr cPtr = ModulePINVOKE.CIndexer_GetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVariant GetProperty(CString name) {
    IntPtr cPtr = ModulePINVOKE.CIndexer_GetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the status and passes the value out: a pointer-sized unmanaged slot is allocated and
  /// zeroed, native code writes the result pointer into it, and the finally block reads, frees and
  /// wraps it.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariant value) {
    // Zeroing the slot first means that if native code writes nothing, the read in the finally
    // block sees zero and the out value is null.
    IntPtr out_data = Marshal.AllocHGlobal(IntPtr.Size); HandleRef out_dataRef = new HandleRef(null, out_data); Marshal.WriteIntPtr(out_data, IntPtr.Zero); try {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), out_dataRef), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      // Running in finally frees the slot even when a queued native exception is rethrown, and
      // still assigns value, which is null if the slot held zero.
      IntPtr value_data = Marshal.ReadIntPtr(out_data); Marshal.FreeHGlobal(out_data);
      if (value_data == IntPtr.Zero) value = null; else { value = new CVariant(value_data, true); CVariant.AutoUpcast(ref value); }
    }
  }

  /// <summary>
  /// Overrides the CProperties version so the call goes through this class's native entry point
  /// with swigCPtr.
  /// </summary>
  public override Result GetProperty(CString name, out CVariant value) {
    IntPtr out_data = Marshal.AllocHGlobal(IntPtr.Size); HandleRef out_dataRef = new HandleRef(null, out_data); Marshal.WriteIntPtr(out_data, IntPtr.Zero); try {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_3(swigCPtr, CString.getCPtr(name), out_dataRef), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr value_data = Marshal.ReadIntPtr(out_data); Marshal.FreeHGlobal(out_data);
      if (value_data == IntPtr.Zero) value = null; else { value = new CVariant(value_data, true); CVariant.AutoUpcast(ref value); }
    }
  }

  /// <summary>
  /// Copies into a caller-owned buffer at data; length and data are passed unchanged, so the caller
  /// sizes, pins or allocates and frees that memory.
  /// </summary>
  public override Result GetProperty(PropertyName name, int length, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value types are passed as plain out arguments marshaled directly by the call, so no unmanaged
  /// slot is needed; the overloads through double below follow the same form.
  /// </summary>
  public Result GetProperty(PropertyName name, out bool value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out sbyte value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out byte value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out short value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out ushort value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out int value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_11(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out uint value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_12(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out long value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out ulong value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out float value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out double value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an opaque pointer-to-pointer wrapper; its handle is passed through getCPtr, so a null
  /// wrapper becomes a zero pointer.
  /// </summary>
  public Result GetProperty(PropertyName name, SWIGTYPE_p_p_void value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_p_void.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same slot pattern as the CVariant overload, wrapping the returned pointer as an owning
  /// CObjectSwigImpl.
  /// </summary>
  public Result GetProperty(PropertyName name, out CObjectSwigImpl value) {
    IntPtr out_data = Marshal.AllocHGlobal(IntPtr.Size); HandleRef out_dataRef = new HandleRef(null, out_data); Marshal.WriteIntPtr(out_data, IntPtr.Zero); try {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), out_dataRef), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr value_data = Marshal.ReadIntPtr(out_data); Marshal.FreeHGlobal(out_data);
      if (value_data == IntPtr.Zero) value = null; else { value = new CObjectSwigImpl(value_data, true); CObjectSwigImpl.AutoUpcast(ref value); }
    }
  }

  public Result GetProperty(PropertyName name, out CString value) {
    IntPtr out_data = Marshal.AllocHGlobal(IntPtr.Size); HandleRef out_dataRef = new HandleRef(null, out_data); Marshal.WriteIntPtr(out_data, IntPtr.Zero); try {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), out_dataRef), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr value_data = Marshal.ReadIntPtr(out_data); Marshal.FreeHGlobal(out_data);
      if (value_data == IntPtr.Zero) value = null; else { value = new CString(value_data, true); CString.AutoUpcast(ref value); }
    }
  }

  public Result GetProperty(PropertyName name, out CByteArray value) {
    IntPtr out_data = Marshal.AllocHGlobal(IntPtr.Size); HandleRef out_dataRef = new HandleRef(null, out_data); Marshal.WriteIntPtr(out_data, IntPtr.Zero); try {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), out_dataRef), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr value_data = Marshal.ReadIntPtr(out_data); Marshal.FreeHGlobal(out_data);
      if (value_data == IntPtr.Zero) value = null; else { value = new CByteArray(value_data, true); CByteArray.AutoUpcast(ref value); }
    }
  }

  /// <summary>
  /// The property value here is itself a property set, returned as an owning CProperties wrapper;
  /// the CString, CByteArray and CVariantArray overloads differ only in the wrapper type.
  /// </summary>
  public Result GetProperty(PropertyName name, out CProperties value) {
    IntPtr out_data = Marshal.AllocHGlobal(IntPtr.Size); HandleRef out_dataRef = new HandleRef(null, out_data); Marshal.WriteIntPtr(out_data, IntPtr.Zero); try {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), out_dataRef), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr value_data = Marshal.ReadIntPtr(out_data); Marshal.FreeHGlobal(out_data);
      if (value_data == IntPtr.Zero) value = null; else { value = new CProperties(value_data, true); CProperties.AutoUpcast(ref value); }
    }
  }

  public Result GetProperty(PropertyName name, out CVariantArray value) {
    IntPtr out_data = Marshal.AllocHGlobal(IntPtr.Size); HandleRef out_dataRef = new HandleRef(null, out_data); Marshal.WriteIntPtr(out_data, IntPtr.Zero); try {
    Result ret = new Result(ModulePINVOKE.CIndexer_GetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), out_dataRef), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr value_data = Marshal.ReadIntPtr(out_data); Marshal.FreeHGlobal(out_data);
      if (value_data == IntPtr.Zero) value = null; else { value = new CVariantArray(value_data, true); CVariantArray.AutoUpcast(ref value); }
    }
  }

  /// <summary>
  /// Each SetProperty overload passes the name handle and the value to its own native entry point
  /// and returns the status as an owning Result.
  /// </summary>
  public Result SetProperty(PropertyName name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the CProperties version so a string-named set goes through this class's native entry
  /// point.
  /// </summary>
  public override Result SetProperty(CString name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets from raw memory: length and data are passed unchanged, and the buffer stays owned by the
  /// caller.
  /// </summary>
  public override Result SetProperty(PropertyName name, int length, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, bool value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_3(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, char value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, sbyte value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, byte value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, short value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_7(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ushort value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, int value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, uint value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, long value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_13(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ulong value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_14(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, float value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, double value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the pointer value itself, not a wrapper handle, so nothing ties the memory it points to
  /// to this object.
  /// </summary>
  public Result SetProperty(PropertyName name, IntPtr value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The managed string is converted by the P/Invoke declaration of the native entry point; no
  /// conversion happens here.
  /// </summary>
  public Result SetProperty(PropertyName name, string value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, SWIGTYPE_p_wchar_t value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_wchar_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null value becomes a zero handle; otherwise the interface pointer from GetInterfaceCPtr is
  /// passed, as in Upcast.
  /// </summary>
  public Result SetProperty(PropertyName name, CObject value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), value == null ? new HandleRef(null, IntPtr.Zero) : value.GetInterfaceCPtr()), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapper values from here to the end of the overloads go through their own getCPtr, so null is
  /// sent as a zero pointer.
  /// </summary>
  public Result SetProperty(PropertyName name, CString value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CProperties value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), CProperties.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CVariantArray value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), CVariantArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Getters return the current flag straight from native code, while the matching setters return a
  /// Result status.
  /// </summary>
  public bool GetReadVideoData() {
    bool ret = ModulePINVOKE.CIndexer_GetReadVideoData(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each set is one native call; the shown code does not restrict when it may be made relative to
  /// Begin and End.
  /// </summary>
  public Result SetReadVideoData(bool value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetReadVideoData(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetReadVideoMetadata() {
    bool ret = ModulePINVOKE.CIndexer_GetReadVideoMetadata(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetReadVideoMetadata(bool value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetReadVideoMetadata(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetReadAudioData() {
    bool ret = ModulePINVOKE.CIndexer_GetReadAudioData(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetReadAudioData(bool value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetReadAudioData(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetReadSubtitleData() {
    bool ret = ModulePINVOKE.CIndexer_GetReadSubtitleData(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetReadSubtitleData(bool value) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetReadSubtitleData(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning wrapper on each call, or null for a zero pointer.
  /// </summary>
  public CContainerReader GetContainerReader() {
    IntPtr cPtr = ModulePINVOKE.CIndexer_GetContainerReader(swigCPtr);
    CContainerReader ret = (cPtr == IntPtr.Zero) ? null : new CContainerReader(cPtr, true);
    CContainerReader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The state argument carries one of the uint state constants above and context is the pointer
  /// given to SetProgressCallback; the int return goes back to native code.
  /// </summary>
  public delegate int ProgressCallback(IntPtr context, uint state, double duration);
  /// <summary>
  /// The delegate is handed to native code but no reference to it is stored here, so the caller has
  /// to keep it alive for as long as native code may call it, or the collector may reclaim it.
  /// </summary>
  public Result SetProgressCallback(ProgressCallback callback, IntPtr context) {
    Result ret = new Result(ModulePINVOKE.CIndexer_SetProgressCallback(swigCPtr, callback, context), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes start unchanged to its own native entry point; the parameterless overload uses a
  /// different one and lets native code apply its own default.
  /// </summary>
  public Result Begin(bool start) {
    Result ret = new Result(ModulePINVOKE.CIndexer_Begin__SWIG_0(swigCPtr, start), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Begin() {
    Result ret = new Result(ModulePINVOKE.CIndexer_Begin__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the position as a double; only the Result reports whether native code accepted it.
  /// </summary>
  public Result Advance(double position) {
    Result ret = new Result(ModulePINVOKE.CIndexer_Advance(swigCPtr, position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ends the run started by Begin and reports the outcome as a Result.
  /// </summary>
  public Result End() {
    Result ret = new Result(ModulePINVOKE.CIndexer_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Waits with no timeout argument; the overload below passes milliseconds to native code and
  /// returns its bool result.
  /// </summary>
  public bool WaitForIndex() {
    bool ret = ModulePINVOKE.CIndexer_WaitForIndex__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool WaitForIndex(int milliseconds) {
    bool ret = ModulePINVOKE.CIndexer_WaitForIndex__SWIG_1(swigCPtr, milliseconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compare the returned value with Idle, Active, Failed, Complete and Discontinuity.
  /// </summary>
  public uint GetState() {
    uint ret = ModulePINVOKE.CIndexer_GetState(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Duration as a double; GetDurationInMilliseconds reads a separate native value as a long rather
  /// than converting this one here.
  /// </summary>
  public double GetDuration() {
    double ret = ModulePINVOKE.CIndexer_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDurationInMilliseconds() {
    long ret = ModulePINVOKE.CIndexer_GetDurationInMilliseconds(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count and the video accessors below take the same int index, but the shown code does not
  /// range-check it; a zero pointer from native code becomes null.
  /// </summary>
  public int GetVideoMediaCount() {
    int ret = ModulePINVOKE.CIndexer_GetVideoMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning CVideoProperties per call, so repeated calls yield distinct wrappers.
  /// </summary>
  public CVideoProperties GetVideoProperties(int index) {
    IntPtr cPtr = ModulePINVOKE.CIndexer_GetVideoProperties(swigCPtr, index);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the per-stream indexer for the given video index, or null when native code returns
  /// none.
  /// </summary>
  public CVideoIndexer GetVideoIndexer(int index) {
    IntPtr cPtr = ModulePINVOKE.CIndexer_GetVideoIndexer(swigCPtr, index);
    CVideoIndexer ret = (cPtr == IntPtr.Zero) ? null : new CVideoIndexer(cPtr, true);
    CVideoIndexer.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Audio counterparts follow the same index and null rules as the video accessors above.
  /// </summary>
  public int GetAudioMediaCount() {
    int ret = ModulePINVOKE.CIndexer_GetAudioMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioProperties GetAudioProperties(int index) {
    IntPtr cPtr = ModulePINVOKE.CIndexer_GetAudioProperties(swigCPtr, index);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioIndexer GetAudioIndexer(int index) {
    IntPtr cPtr = ModulePINVOKE.CIndexer_GetAudioIndexer(swigCPtr, index);
    CAudioIndexer ret = (cPtr == IntPtr.Zero) ? null : new CAudioIndexer(cPtr, true);
    CAudioIndexer.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Subtitle counterparts follow the same index and null rules as the video accessors above.
  /// </summary>
  public int GetSubtitleMediaCount() {
    int ret = ModulePINVOKE.CIndexer_GetSubtitleMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSubtitleProperties GetSubtitleProperties(int index) {
    IntPtr cPtr = ModulePINVOKE.CIndexer_GetSubtitleProperties(swigCPtr, index);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSubtitleIndexer GetSubtitleIndexer(int index) {
    IntPtr cPtr = ModulePINVOKE.CIndexer_GetSubtitleIndexer(swigCPtr, index);
    CSubtitleIndexer ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleIndexer(cPtr, true);
    CSubtitleIndexer.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Seeks by frame number and returns a traverser through the unmanaged slot pattern, so traverser
  /// is null whenever native code leaves the slot zero; mode is passed through unchanged.
  /// </summary>
  public Result Seek(int frame, int mode, out CIndexerTraverser traverser) {
    IntPtr out_data = Marshal.AllocHGlobal(IntPtr.Size); HandleRef out_dataRef = new HandleRef(null, out_data); Marshal.WriteIntPtr(out_data, IntPtr.Zero); try {
    Result ret = new Result(ModulePINVOKE.CIndexer_Seek__SWIG_0(swigCPtr, frame, mode, out_dataRef), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr traverser_data = Marshal.ReadIntPtr(out_data); Marshal.FreeHGlobal(out_data);
      if (traverser_data == IntPtr.Zero) traverser = null; else { traverser = new CIndexerTraverser(traverser_data, true); CIndexerTraverser.AutoUpcast(ref traverser); }
    }
  }

  /// <summary>
  /// Same as the frame overload but with a time in a double, sent to a separate native entry point.
  /// </summary>
  public Result Seek(double time, int mode, out CIndexerTraverser traverser) {
    IntPtr out_data = Marshal.AllocHGlobal(IntPtr.Size); HandleRef out_dataRef = new HandleRef(null, out_data); Marshal.WriteIntPtr(out_data, IntPtr.Zero); try {
    Result ret = new Result(ModulePINVOKE.CIndexer_Seek__SWIG_1(swigCPtr, time, mode, out_dataRef), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      // Freed and assigned in finally, so the slot never leaks, even when a queued exception is
      // rethrown.
      IntPtr traverser_data = Marshal.ReadIntPtr(out_data); Marshal.FreeHGlobal(out_data);
      if (traverser_data == IntPtr.Zero) traverser = null; else { traverser = new CIndexerTraverser(traverser_data, true); CIndexerTraverser.AutoUpcast(ref traverser); }
    }
  }

  /// <summary>
  /// Loads from a path or from a CStream; both overloads return only a Result, so the caller must
  /// check it.
  /// </summary>
  public Result Load(CString path) {
    Result ret = new Result(ModulePINVOKE.CIndexer_Load__SWIG_0(swigCPtr, CString.getCPtr(path)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Load(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CIndexer_Load__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Saves to a path or stream, mirroring Load.
  /// </summary>
  public Result Save(CString path) {
    Result ret = new Result(ModulePINVOKE.CIndexer_Save__SWIG_0(swigCPtr, CString.getCPtr(path)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Save(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CIndexer_Save__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the version stored at a path, unlike the static Version property, which takes no source.
  /// </summary>
  public int GetVersion(CString path) {
    int ret = ModulePINVOKE.CIndexer_GetVersion__SWIG_0(swigCPtr, CString.getCPtr(path));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stream form of GetVersion, using the CStream handle in place of a path.
  /// </summary>
  public int GetVersion(CStream stream) {
    int ret = ModulePINVOKE.CIndexer_GetVersion__SWIG_1(swigCPtr, CStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
