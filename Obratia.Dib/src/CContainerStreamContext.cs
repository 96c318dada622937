/*
 * Wraps a native container context bound to a stream. Through it, container readers and writers
 * open named sub-streams, test names for existence, and resolve directory, default file and file
 * paths. Each OpenStream overload hands native code a zeroed unmanaged pointer slot, then in a
 * finally block turns whatever pointer native code wrote into an owning CStream or null. Setter
 * methods pass managed delegates and an opaque context pointer to native code so these operations
 * can be supplied from managed code. Every native call is followed by a check of the
 * pending-exception slot.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{ 

public class CContainerStreamContext : CContainerContext {
  /// <summary>
  /// Holds the pointer to this exact native type; the base receives an upcast pointer, so the two
  /// values can differ.
  /// </summary>
  internal new HandleRef swigCPtr;

  public CContainerStreamContext(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CContainerStreamContext_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CContainerStreamContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only when owning. Ownership is cleared first so the base Dispose
  /// sees this as non-owning, and this handle is zeroed before the base runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerStreamContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

    static public new CContainerStreamContext Upcast(CObject dibObject) {
    if( dibObject == null ) return null;
    dibObject.Acquire();
    // The interface pointer's Handle goes to the owning constructor, which upcasts it again for
    // the base class.
    CContainerStreamContext ret = new CContainerStreamContext( dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }
  public object DebugProperties
{
 get { return Module.DebugProperties.Create(this); }
}

  public static void AutoUpcast(ref CContainerStreamContext dibObject) {
}
    /// <summary>
    /// A null stream reaches native code as a zero pointer through getCPtr.
    /// </summary>
    public CContainerStreamContext(CStream stream) : this(ModulePINVOKE.new_CContainerStreamContext(CStream.getCPtr(stream)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// Widest reader overload: cache_size and cache_count go straight to native code, and the
    /// shorter overloads below call separate native entry points that leave out the trailing
    /// arguments.
    /// </summary>
    public override Result OpenStream(CContainerReader reader, CString name, out CStream stream, int cache_size, int cache_count) {
    // Eight bytes hold one pointer in both 32- and 64-bit processes; native code writes the stream
    // pointer into this slot.
    IntPtr ptr_value = Marshal.AllocHGlobal(8);
    HandleRef _stream = new HandleRef(ptr_value, ptr_value);
    // The slot is zeroed first, so if native code writes nothing, the finally block sees zero and
    // yields a null stream.
    Marshal.WriteIntPtr(ptr_value, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerStreamContext_OpenStream__SWIG_0(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), _stream, cache_size, cache_count), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // The finally block runs both on normal return and when a pending exception is rethrown, so
      // the slot is freed and the out parameter is assigned on both paths. Example: if native code
      // writes 0, stream is null; if it writes a non-zero address, stream becomes an owning
      // CStream over it.
      IntPtr _stream_ptr = Marshal.ReadIntPtr(ptr_value);
      Marshal.FreeHGlobal(ptr_value);
      if(_stream_ptr == IntPtr.Zero) {
        stream = null;
      } else {
        // Created as owner of the pointer that native code wrote into the slot.
        stream = new CStream(_stream_ptr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

    /// <summary>
    /// Same slot handling as above, but cache_count is not passed.
    /// </summary>
    public override Result OpenStream(CContainerReader reader, CString name, out CStream stream, int cache_size) {
    IntPtr ptr_value = Marshal.AllocHGlobal(8);
    HandleRef _stream = new HandleRef(ptr_value, ptr_value);
    Marshal.WriteIntPtr(ptr_value, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerStreamContext_OpenStream__SWIG_1(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), _stream, cache_size), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr _stream_ptr = Marshal.ReadIntPtr(ptr_value);
      Marshal.FreeHGlobal(ptr_value);
      if(_stream_ptr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(_stream_ptr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

    /// <summary>
    /// Same slot handling, with neither cache argument passed.
    /// </summary>
    public override Result OpenStream(CContainerReader reader, CString name, out CStream stream) {
    IntPtr ptr_value = Marshal.AllocHGlobal(8);
    HandleRef _stream = new HandleRef(ptr_value, ptr_value);
    Marshal.WriteIntPtr(ptr_value, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerStreamContext_OpenStream__SWIG_2(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), _stream), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr _stream_ptr = Marshal.ReadIntPtr(ptr_value);
      Marshal.FreeHGlobal(ptr_value);
      if(_stream_ptr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(_stream_ptr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

    /// <summary>
    /// Writer counterpart of the reader overloads: the slot and ownership handling are the same,
    /// but the writer's pointer is passed instead of a reader's.
    /// </summary>
    public override Result OpenStream(CContainerWriter writer, CString name, out CStream stream, int cache_size, int cache_count) {
    IntPtr ptr_value = Marshal.AllocHGlobal(8);
    HandleRef _stream = new HandleRef(ptr_value, ptr_value);
    Marshal.WriteIntPtr(ptr_value, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerStreamContext_OpenStream__SWIG_3(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), _stream, cache_size, cache_count), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr _stream_ptr = Marshal.ReadIntPtr(ptr_value);
      Marshal.FreeHGlobal(ptr_value);
      if(_stream_ptr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(_stream_ptr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

    public override Result OpenStream(CContainerWriter writer, CString name, out CStream stream, int cache_size) {
    IntPtr ptr_value = Marshal.AllocHGlobal(8);
    HandleRef _stream = new HandleRef(ptr_value, ptr_value);
    Marshal.WriteIntPtr(ptr_value, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerStreamContext_OpenStream__SWIG_4(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), _stream, cache_size), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr _stream_ptr = Marshal.ReadIntPtr(ptr_value);
      Marshal.FreeHGlobal(ptr_value);
      if(_stream_ptr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(_stream_ptr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

    public override Result OpenStream(CContainerWriter writer, CString name, out CStream stream) {
    IntPtr ptr_value = Marshal.AllocHGlobal(8);
    HandleRef _stream = new HandleRef(ptr_value, ptr_value);
    Marshal.WriteIntPtr(ptr_value, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerStreamContext_OpenStream__SWIG_5(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), _stream), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr _stream_ptr = Marshal.ReadIntPtr(ptr_value);
      Marshal.FreeHGlobal(ptr_value);
      if(_stream_ptr == IntPtr.Zero) {
        stream = null;
      } else {
        stream = new CStream(_stream_ptr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Returns an owning CStream over the pointer native code gives back, or null when that pointer
  /// is zero.
  /// </summary>
  public CStream GetStream() {
    IntPtr cPtr = ModulePINVOKE.CContainerStreamContext_GetStream(swigCPtr);
    CStream ret = (cPtr == IntPtr.Zero) ? null : new CStream(cPtr, true);
    CStream.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// A null name is passed as a zero pointer, and the result comes straight from native code.
    /// </summary>
    public override bool Exists(CString name) {
    bool ret = ModulePINVOKE.CContainerStreamContext_Exists(swigCPtr, CString.getCPtr(name));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetDirectoryPath() {
    IntPtr cPtr = ModulePINVOKE.CContainerStreamContext_GetDirectoryPath(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Returns an owning CString, or null when native code returns zero.
    /// </summary>
    public override CString GetDefaultFileName() {
    IntPtr cPtr = ModulePINVOKE.CContainerStreamContext_GetDefaultFileName(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    public override CString GetFilePath(CString name) {
    IntPtr cPtr = ModulePINVOKE.CContainerStreamContext_GetFilePath(swigCPtr, CString.getCPtr(name));
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Signatures for the delegates that the setters below hand to native code; context is whatever
  /// pointer was passed to the setter alongside the delegate.
  /// </summary>
  public delegate IntPtr OpenCallback(IntPtr context, IntPtr name);

  public delegate IntPtr ExistsCallback(IntPtr context, IntPtr name);

  public delegate IntPtr GetStringCallback(IntPtr context);

  public delegate IntPtr GetFilePathCallback(IntPtr context, IntPtr name);

  /// <summary>
  /// Passes callback and context to native code for opening streams for reading. This method keeps
  /// no managed reference to callback, so the caller must keep the delegate reachable for as long
  /// as native code may call it.
  /// </summary>
  public void SetOpenForReadCallback(OpenCallback callback, IntPtr context) {
    ModulePINVOKE.CContainerStreamContext_SetOpenForReadCallback(swigCPtr, callback, context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Write-side counterpart of the read callback setter, with the same lifetime rule for the
  /// delegate.
  /// </summary>
  public void SetOpenForWriteCallback(OpenCallback callback, IntPtr context) {
    ModulePINVOKE.CContainerStreamContext_SetOpenForWriteCallback(swigCPtr, callback, context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same pattern for the existence check; the callback returns an IntPtr, not a bool.
  /// </summary>
  public void SetExistsCallback(ExistsCallback callback, IntPtr context) {
    ModulePINVOKE.CContainerStreamContext_SetExistsCallback(swigCPtr, callback, context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// GetStringCallback takes only the context and no name; the default-file-name setter uses the
  /// same signature.
  /// </summary>
  public void SetGetDirectoryPathCallback(GetStringCallback callback, IntPtr context) {
    ModulePINVOKE.CContainerStreamContext_SetGetDirectoryPathCallback(swigCPtr, callback, context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGetDefaultFileNameCallback(GetStringCallback callback, IntPtr context) {
    ModulePINVOKE.CContainerStreamContext_SetGetDefaultFileNameCallback(swigCPtr, callback, context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGetFilePathCallback(GetFilePathCallback callback, IntPtr context) {
    ModulePINVOKE.CContainerStreamContext_SetGetFilePathCallback(swigCPtr, callback, context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from native code when the class is first initialized, and fixed after that.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CContainerStreamContext_Type_get();
}
}
