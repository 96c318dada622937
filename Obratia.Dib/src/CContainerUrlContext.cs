/*
 * Wraps a native container context that is built from a URL or URI, so managed code can open
 * container streams for reading or writing and resolve entry names to file paths through that
 * context. Each method passes this object's native handle to a matching native entry point. Each
 * method that returns an object wraps the returned pointer in a managed object, or returns null
 * for a zero pointer. After each call that can record a native error, a pending exception is
 * rethrown as a managed one. Native memory is released when the object is disposed, and only if it
 * owns that memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CContainerUrlContext : CContainerContext {
  /// <summary>
  /// Native pointer for this exact class level; the base class keeps its own handle made from the
  /// upcast pointer, so the two can differ.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted to its own level, and this class keeps the
  /// unconverted one. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CContainerUrlContext(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CContainerUrlContext_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle, so a null wrapper reaches native code as a null pointer
  /// instead of throwing here.
  /// </summary>
  public static HandleRef getCPtr(CContainerUrlContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Holds the instance lock so two Dispose calls cannot both delete the native object. The
  /// ownership flag is cleared before the delete, so a repeated call does nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerUrlContext(swigCPtr);
        }
        // The handle is reset even when the object was not owned, so later calls on this wrapper
        // pass a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class releases its own handle afterwards, still inside the lock.
      base.Dispose(disposing);
    }
  }

  static public void AutoUpcast(ref CContainerUrlContext dibObject) {
  }

  /// <summary>
  /// Builds a new owning wrapper around dibObject's interface pointer after calling Acquire on
  /// dibObject. A null input returns null without touching native code.
  /// </summary>
  static public CContainerUrlContext Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CContainerUrlContext ret = new CContainerUrlContext(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Hides the inherited member so the debug view is built for this class rather than the base
  /// type.
  /// </summary>
  public new object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// A zero native pointer becomes a null result. A native failure still surfaces as an exception
  /// after the wrapper is built.
  /// </summary>
  static public CContainerUrlContext Create(CString url) {
    IntPtr cPtr = ModulePINVOKE.CContainerUrlContext_Create(CString.getCPtr(url));
    CContainerUrlContext ret = (cPtr == IntPtr.Zero) ? null : new CContainerUrlContext(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Delegates to the pointer constructor with ownership set, so this wrapper deletes the native
  /// context when it is disposed.
  /// </summary>
  public CContainerUrlContext(SWIGTYPE_p_Obratia__Dib__CUri uri, CString name) : this(ModulePINVOKE.new_CContainerUrlContext(SWIGTYPE_p_Obratia__Dib__CUri.getCPtr(uri), CString.getCPtr(name)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload with both cache_size and cache_count. The reader and writer groups differ only in the
  /// first argument type and the native entry called. The out stream is returned through an 8-byte
  /// unmanaged slot.
  /// </summary>
  public override Result OpenStream(CContainerReader reader, CString name, out CStream stream, int cache_size, int cache_count) {
    // Eight bytes hold a pointer on both 32-bit and 64-bit processes. The slot is wrapped in a
    // HandleRef so it can be passed as the out-pointer argument.
    IntPtr swig_ptrTo_stream = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrTo_stream_ref = new HandleRef(swig_ptrTo_stream, swig_ptrTo_stream);
    // The slot is zeroed first, so if native code never writes it, stream comes back null instead
    // of holding a garbage pointer.
    Marshal.WriteIntPtr(swig_ptrTo_stream, IntPtr.Zero);
    // Unmarshal Dibject from IntPtr
    try {
      Result ret = new Result(ModulePINVOKE.CContainerUrlContext_OpenStream__SWIG_0(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), swig_ptrTo_stream_ref, cache_size, cache_count), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Running in finally guarantees that the out parameter is assigned and the unmanaged slot is
      // freed, even when a pending native exception is thrown above.
      IntPtr swig_ptrVal_stream = Marshal.ReadIntPtr(swig_ptrTo_stream);
      Marshal.FreeHGlobal(swig_ptrTo_stream);
      if (swig_ptrVal_stream == IntPtr.Zero) {
        stream = null;
      } else {
        // The new stream wrapper owns the returned native stream and deletes it when disposed.
        stream = new CStream(swig_ptrVal_stream, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Same marshalling as the overload above, without cache_count.
  /// </summary>
  public override Result OpenStream(CContainerReader reader, CString name, out CStream stream, int cache_size) {
    IntPtr swig_ptrTo_stream = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrTo_stream_ref = new HandleRef(swig_ptrTo_stream, swig_ptrTo_stream);
    Marshal.WriteIntPtr(swig_ptrTo_stream, IntPtr.Zero);
    // Unmarshal Dibject from IntPtr
    try {
      Result ret = new Result(ModulePINVOKE.CContainerUrlContext_OpenStream__SWIG_1(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), swig_ptrTo_stream_ref, cache_size), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swig_ptrVal_stream = Marshal.ReadIntPtr(swig_ptrTo_stream);
      Marshal.FreeHGlobal(swig_ptrTo_stream);
      if (swig_ptrVal_stream == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swig_ptrVal_stream, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Reader overload without cache settings; it calls its own native entry rather than passing
  /// default values from here.
  /// </summary>
  public override Result OpenStream(CContainerReader reader, CString name, out CStream stream) {
    IntPtr swig_ptrTo_stream = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrTo_stream_ref = new HandleRef(swig_ptrTo_stream, swig_ptrTo_stream);
    Marshal.WriteIntPtr(swig_ptrTo_stream, IntPtr.Zero);
    // Unmarshal Dibject from IntPtr
    try {
      Result ret = new Result(ModulePINVOKE.CContainerUrlContext_OpenStream__SWIG_2(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), swig_ptrTo_stream_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swig_ptrVal_stream = Marshal.ReadIntPtr(swig_ptrTo_stream);
      Marshal.FreeHGlobal(swig_ptrTo_stream);
      if (swig_ptrVal_stream == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swig_ptrVal_stream, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Writer counterpart of the reader overload with both cache arguments; the out-slot handling is
  /// identical.
  /// </summary>
  public override Result OpenStream(CContainerWriter writer, CString name, out CStream stream, int cache_size, int cache_count) {
    IntPtr swig_ptrTo_stream = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrTo_stream_ref = new HandleRef(swig_ptrTo_stream, swig_ptrTo_stream);
    Marshal.WriteIntPtr(swig_ptrTo_stream, IntPtr.Zero);
    // Unmarshal Dibject from IntPtr
    try {
      Result ret = new Result(ModulePINVOKE.CContainerUrlContext_OpenStream__SWIG_3(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), swig_ptrTo_stream_ref, cache_size, cache_count), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swig_ptrVal_stream = Marshal.ReadIntPtr(swig_ptrTo_stream);
      Marshal.FreeHGlobal(swig_ptrTo_stream);
      if (swig_ptrVal_stream == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swig_ptrVal_stream, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  public override Result OpenStream(CContainerWriter writer, CString name, out CStream stream, int cache_size) {
    IntPtr swig_ptrTo_stream = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrTo_stream_ref = new HandleRef(swig_ptrTo_stream, swig_ptrTo_stream);
    Marshal.WriteIntPtr(swig_ptrTo_stream, IntPtr.Zero);
    // Unmarshal Dibject from IntPtr
    try {
      Result ret = new Result(ModulePINVOKE.CContainerUrlContext_OpenStream__SWIG_4(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), swig_ptrTo_stream_ref, cache_size), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swig_ptrVal_stream = Marshal.ReadIntPtr(swig_ptrTo_stream);
      Marshal.FreeHGlobal(swig_ptrTo_stream);
      if (swig_ptrVal_stream == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swig_ptrVal_stream, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  public override Result OpenStream(CContainerWriter writer, CString name, out CStream stream) {
    IntPtr swig_ptrTo_stream = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrTo_stream_ref = new HandleRef(swig_ptrTo_stream, swig_ptrTo_stream);
    Marshal.WriteIntPtr(swig_ptrTo_stream, IntPtr.Zero);
    // Unmarshal Dibject from IntPtr
    try {
      Result ret = new Result(ModulePINVOKE.CContainerUrlContext_OpenStream__SWIG_5(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), swig_ptrTo_stream_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swig_ptrVal_stream = Marshal.ReadIntPtr(swig_ptrTo_stream);
      Marshal.FreeHGlobal(swig_ptrTo_stream);
      if (swig_ptrVal_stream == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(swig_ptrVal_stream, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Maps an entry name to a path through the native context. The returned string is owned by the
  /// caller's wrapper, and a zero pointer gives null.
  /// </summary>
  public override CString GetFilePath(CString name) {
    IntPtr cPtr = ModulePINVOKE.CContainerUrlContext_GetFilePath(swigCPtr, CString.getCPtr(name));
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CConnection_t GetConnections() {
    IntPtr cPtr = ModulePINVOKE.CContainerUrlContext_GetConnections(swigCPtr);
    // The enumerator wrapper is created without ownership, so disposing it does not delete the
    // native enumerator.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CConnection_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CConnection_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialized, and shared by all instances.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CContainerUrlContext_Type_get();
}

}
