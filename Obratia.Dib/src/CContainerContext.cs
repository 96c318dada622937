/*
 * Wraps a native container context and controls its lifetime from managed code. The handle and the
 * swigCMemOwn flag decide whether Dispose or the finalizer deletes the native object, and derived
 * wrappers share that flag. Nearly every method forwards to a single native function, then checks
 * for a pending native exception and rethrows it before returning. Native pointers in results
 * become owning wrappers, or null when the pointer is zero. Operations cover a default file name,
 * a list of file names, an index path, and opening or removing streams for a container reader or
 * writer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CContainerContext : CObject, IDisposable {
  /// <summary>
  /// Pointer to the native object; it is set to zero on disposal, which makes later Dispose calls
  /// do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object. It is protected so a
  /// derived Dispose can clear it before base.Dispose runs and prevent a second delete.
  /// </summary>
  protected bool swigCMemOwn;

  public CContainerContext(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so native calls receive a null pointer.
  /// </summary>
  public static HandleRef getCPtr(CContainerContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; it still
  /// deletes an owned native object.
  /// </summary>
  ~CContainerContext() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check make repeated or concurrent calls safe to repeat: the flag
  /// is cleared before the native delete, so only the first call that finds ownership deletes.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor completion; returns a handle to the same native object converted to its
  /// CObject interface pointer, which Upcast wraps.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CContainerContext_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Has no body in this class, so calls to it leave the reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CContainerContext dibObject) {
  }

  /// <summary>
  /// Null input gives null. Acquire is called on the source object before wrapping, because the new
  /// wrapper is created with ownership true and its disposal passes the native object to the native
  /// delete.
  /// </summary>
  public static CContainerContext Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CContainerContext ret = new CContainerContext(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Calls Module.DebugProperties.Create on every read.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }
  
  /// <summary>
  /// Builds a context from a stream through a native factory; a zero pointer gives null, otherwise
  /// the wrapper owns the result.
  /// </summary>
  public static CContainerContext Create(CStream stream) {
    IntPtr cPtr = ModulePINVOKE.CContainerContext_Create(CStream.getCPtr(stream));
    CContainerContext ret = (cPtr == IntPtr.Zero) ? null : new CContainerContext(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both constructors create the native object and take ownership of it; this one also passes a
  /// name.
  /// </summary>
  public CContainerContext(uint type, CString name) : this(ModulePINVOKE.new_CContainerContext__SWIG_0(type, CString.getCPtr(name)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CContainerContext(uint type) : this(ModulePINVOKE.new_CContainerContext__SWIG_1(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The context pointer is passed to native code unchanged, alongside the callback pointer.
  /// </summary>
  public void SetOpenStreamCallback(SWIGTYPE_p_f_p_Void_p_Obratia__Dib__CString__Obratia__Dib__Result callback, IntPtr context) {
    ModulePINVOKE.CContainerContext_SetOpenStreamCallback(swigCPtr, SWIGTYPE_p_f_p_Void_p_Obratia__Dib__CString__Obratia__Dib__Result.getCPtr(callback), context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Owning CString, or null when native code returns a zero pointer.
  /// </summary>
  public virtual CString GetDefaultFileName() {
    IntPtr cPtr = ModulePINVOKE.CContainerContext_GetDefaultFileName(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Result wrapper owns the native result it is built from; every Result-returning method here
  /// follows the same rule.
  /// </summary>
  public virtual Result SetDefaultFileName(CString fileName) {
    Result ret = new Result(ModulePINVOKE.CContainerContext_SetDefaultFileName(swigCPtr, CString.getCPtr(fileName)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetFileNameCount() {
    int ret = ModulePINVOKE.CContainerContext_GetFileNameCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enumerator owns its native pointer; unlike the CString results, no AutoUpcast step
  /// follows.
  /// </summary>
  public virtual CStringEnumerator GetFileNames() {
    IntPtr cPtr = ModulePINVOKE.CContainerContext_GetFileNames(swigCPtr);
    CStringEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CStringEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ignoreDuplicates is passed straight to native code; the overload below calls a separate entry
  /// point without it.
  /// </summary>
  public virtual Result AddFileName(CString name, bool ignoreDuplicates) {
    Result ret = new Result(ModulePINVOKE.CContainerContext_AddFileName__SWIG_0(swigCPtr, CString.getCPtr(name), ignoreDuplicates), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddFileName(CString name) {
    Result ret = new Result(ModulePINVOKE.CContainerContext_AddFileName__SWIG_1(swigCPtr, CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result RemoveFileName(CString name) {
    Result ret = new Result(ModulePINVOKE.CContainerContext_RemoveFileName(swigCPtr, CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so a derived context can supply its own lookup, as the cloud-storage wrapper does.
  /// </summary>
  public virtual CString GetFilePath(CString name) {
    IntPtr cPtr = ModulePINVOKE.CContainerContext_GetFilePath(swigCPtr, CString.getCPtr(name));
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool Exists(CString name) {
    bool ret = ModulePINVOKE.CContainerContext_Exists(swigCPtr, CString.getCPtr(name));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other pointer results in this class, the list wrapper is created with ownership
  /// false, so it never frees the native list.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStream_t GetStreams() {
    IntPtr cPtr = ModulePINVOKE.CContainerContext_GetStreams(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStream_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CStream_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native value unchanged, as a 64-bit integer.
  /// </summary>
  public long GetStreamLength() {
    long ret = ModulePINVOKE.CContainerContext_GetStreamLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owning CString, or null when no path pointer is returned.
  /// </summary>
  public CString GetIndexPath() {
    IntPtr cPtr = ModulePINVOKE.CContainerContext_GetIndexPath(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetIndexPath(CString index) {
    Result ret = new Result(ModulePINVOKE.CContainerContext_SetIndexPath(swigCPtr, CString.getCPtr(index)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same out-slot pattern as the overrides: a zeroed 8-byte slot is freed in finally, and
  /// stream is assigned on every exit path, including a rethrown native exception. These
  /// out-parameter overloads are virtual and return a Result alongside the stream.
  /// </summary>
  public virtual Result OpenStream(CContainerReader reader, CString name, out CStream stream, int cache_size, int cache_count) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swig_out_cPtr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerContext_OpenStream__SWIG_0(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), swig_out_cPtr, cache_size, cache_count), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swigPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swigPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Reader overload without cache_count; the slot handling and stream ownership are unchanged.
  /// </summary>
  public virtual Result OpenStream(CContainerReader reader, CString name, out CStream stream, int cache_size) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swig_out_cPtr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerContext_OpenStream__SWIG_1(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), swig_out_cPtr, cache_size), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swigPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swigPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Reader overload with no cache settings.
  /// </summary>
  public virtual Result OpenStream(CContainerReader reader, CString name, out CStream stream) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swig_out_cPtr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerContext_OpenStream__SWIG_2(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), swig_out_cPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swigPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swigPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Writer counterpart of the first reader overload, using a different native entry point.
  /// </summary>
  public virtual Result OpenStream(CContainerWriter writer, CString name, out CStream stream, int cache_size, int cache_count) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swig_out_cPtr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerContext_OpenStream__SWIG_3(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), swig_out_cPtr, cache_size, cache_count), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swigPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swigPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Writer overload without cache_count.
  /// </summary>
  public virtual Result OpenStream(CContainerWriter writer, CString name, out CStream stream, int cache_size) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swig_out_cPtr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerContext_OpenStream__SWIG_4(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), swig_out_cPtr, cache_size), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swigPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swigPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Writer overload with no cache settings.
  /// </summary>
  public virtual Result OpenStream(CContainerWriter writer, CString name, out CStream stream) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swig_out_cPtr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerContext_OpenStream__SWIG_5(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), swig_out_cPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swigPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigPtr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swigPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Non-virtual overloads that return the stream directly and give no Result; a zero native
  /// pointer gives null, otherwise the caller owns the CStream.
  /// </summary>
  public CStream OpenStream(CContainerReader container, CString name, int cache_size, int cache_count) {
    IntPtr cPtr = ModulePINVOKE.CContainerContext_OpenStream__SWIG_6(swigCPtr, CContainerReader.getCPtr(container), CString.getCPtr(name), cache_size, cache_count);
    CStream ret = (cPtr == IntPtr.Zero) ? null : new CStream(cPtr, true);
    CStream.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as above without cache_count.
  /// </summary>
  public CStream OpenStream(CContainerReader container, CString name, int cache_size) {
    IntPtr cPtr = ModulePINVOKE.CContainerContext_OpenStream__SWIG_7(swigCPtr, CContainerReader.getCPtr(container), CString.getCPtr(name), cache_size);
    CStream ret = (cPtr == IntPtr.Zero) ? null : new CStream(cPtr, true);
    CStream.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as above with no cache settings.
  /// </summary>
  public CStream OpenStream(CContainerReader container, CString name) {
    IntPtr cPtr = ModulePINVOKE.CContainerContext_OpenStream__SWIG_8(swigCPtr, CContainerReader.getCPtr(container), CString.getCPtr(name));
    CStream ret = (cPtr == IntPtr.Zero) ? null : new CStream(cPtr, true);
    CStream.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writer counterpart of the direct-return reader overload.
  /// </summary>
  public CStream OpenStream(CContainerWriter container, CString name, int cache_size, int cache_count) {
    IntPtr cPtr = ModulePINVOKE.CContainerContext_OpenStream__SWIG_9(swigCPtr, CContainerWriter.getCPtr(container), CString.getCPtr(name), cache_size, cache_count);
    CStream ret = (cPtr == IntPtr.Zero) ? null : new CStream(cPtr, true);
    CStream.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writer direct-return overload without cache_count.
  /// </summary>
  public CStream OpenStream(CContainerWriter container, CString name, int cache_size) {
    IntPtr cPtr = ModulePINVOKE.CContainerContext_OpenStream__SWIG_10(swigCPtr, CContainerWriter.getCPtr(container), CString.getCPtr(name), cache_size);
    CStream ret = (cPtr == IntPtr.Zero) ? null : new CStream(cPtr, true);
    CStream.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writer direct-return overload with no cache settings.
  /// </summary>
  public CStream OpenStream(CContainerWriter container, CString name) {
    IntPtr cPtr = ModulePINVOKE.CContainerContext_OpenStream__SWIG_11(swigCPtr, CContainerWriter.getCPtr(container), CString.getCPtr(name));
    CStream ret = (cPtr == IntPtr.Zero) ? null : new CStream(cPtr, true);
    CStream.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the stream's handle, which is zero when stream is null.
  /// </summary>
  public Result RemoveStream(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CContainerContext_RemoveStream(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type value as an unsigned integer.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CContainerContext_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the type value to native code and returns its answer.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CContainerContext_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the hash computed by native code.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CContainerContext_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning CString from native code, not a managed string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CContainerContext_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release forward to native calls; GetReferences reports the native reference count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CContainerContext_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CContainerContext_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CContainerContext_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
