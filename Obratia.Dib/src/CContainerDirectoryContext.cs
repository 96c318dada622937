/*
 * Wraps a native container context that resolves names against a directory and opens streams on
 * them for readers and writers. The static Create methods return null when the native call returns
 * a null pointer, while the constructors always wrap what they receive and take ownership. All six
 * OpenStream overloads follow one pattern. Each allocates an unmanaged pointer slot and zeroes it,
 * then lets the native call fill it. In a finally block it reads the slot back, frees it and wraps
 * any non-null result as an owned CStream. Every native call is followed by a check for a pending
 * native exception, which is rethrown as a managed one.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{

public class CContainerDirectoryContext : CContainerContext {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the pointer converted by CContainerDirectoryContext_SWIGUpcast, while swigCPtr
  /// keeps this type's own pointer for the calls below.
  /// </summary>
  public CContainerDirectoryContext(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CContainerDirectoryContext_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CContainerDirectoryContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A repeated Dispose finds the handle already zeroed and skips the delete, then still calls
      // base.Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerDirectoryContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }


    /// <summary>
    /// Empty, so Upcast and Create return the wrapper exactly as built.
    /// </summary>
    public static void AutoUpcast( ref CContainerDirectoryContext dibObject ) {
    }


    public static CContainerDirectoryContext Upcast(CObject dibObject)	{
    if (dibObject==null)
      return null;

    // The source is acquired before being wrapped with ownership true, so the new wrapper and
    // dibObject each hold their own claim.
    dibObject.Acquire();
    CContainerDirectoryContext result = new CContainerDirectoryContext (dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast( ref result );
    return result;
  }

    public object DebugProperties {
        get {
            return Obratia.Dib.Module.DebugProperties.Create(this);
        }
    }


  /// <summary>
  /// Returns null, not a wrapper, when the native factory yields a zero pointer; AutoUpcast then
  /// receives null and does nothing.
  /// </summary>
  public static CContainerDirectoryContext Create(CString file) {
    IntPtr cPtr = ModulePINVOKE.CContainerDirectoryContext_Create__SWIG_0(CString.getCPtr(file));
    var result =  (cPtr == IntPtr.Zero) ? null : new CContainerDirectoryContext(cPtr, true);
    AutoUpcast( ref result );
    // The pending-exception check comes after the wrapper is built, so on a native failure the
    // owned wrapper is dropped and the exception is thrown.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public static CContainerDirectoryContext Create(CString path, CString name) {
    IntPtr cPtr = ModulePINVOKE.CContainerDirectoryContext_Create__SWIG_1(CString.getCPtr(path), CString.getCPtr(name));
    var result =  (cPtr == IntPtr.Zero) ? null : new CContainerDirectoryContext(cPtr, true);
    AutoUpcast( ref result );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The managed string goes straight to the native constructor, while the overloads below take a
  /// wide-character pointer or two CString values.
  /// </summary>
  public CContainerDirectoryContext(string path) : this(ModulePINVOKE.new_CContainerDirectoryContext__SWIG_0(path), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CContainerDirectoryContext(SWIGTYPE_p_wchar_t path) : this(ModulePINVOKE.new_CContainerDirectoryContext__SWIG_1(SWIGTYPE_p_wchar_t.getCPtr(path)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CContainerDirectoryContext(CString path, CString name) : this(ModulePINVOKE.new_CContainerDirectoryContext__SWIG_2(CString.getCPtr(path), CString.getCPtr(name)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new owned CString wrapper, or null when the native side returns a zero
  /// pointer.
  /// </summary>
  public CString GetDirectoryPath() {
    IntPtr cPtr = ModulePINVOKE.CContainerDirectoryContext_GetDirectoryPath(swigCPtr);
    var result =  (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast( ref result );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Combines this context with the given name on the native side. The result is a new owned
  /// CString, or null for a zero pointer.
  /// </summary>
  public override CString GetFilePath(CString name) {
    IntPtr cPtr = ModulePINVOKE.CContainerDirectoryContext_GetFilePath(swigCPtr, CString.getCPtr(name));
    var result =  (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast( ref result );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Overload with both cache size and cache count. The other overloads drop trailing cache
  /// arguments and call separate native entry points.
  /// </summary>
  public override Result OpenStream(CContainerReader reader, CString name, out CStream stream, int cache_size, int cache_count) {
    // Eight bytes hold one pointer on a 64-bit process. The slot is the native function's
    // out-parameter for the stream.
    IntPtr swig_ptrTo_stream = System.Runtime.InteropServices.Marshal.AllocHGlobal( 8);
    HandleRef swig_ptrTo_stream_ptr = new HandleRef( null, swig_ptrTo_stream );
    // Zeroing first means that if the native call never writes the slot, the read below yields
    // zero and stream becomes null.
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_ptrTo_stream, IntPtr.Zero );
    Result ret;
    try
    {
      ret = new Result(ModulePINVOKE.CContainerDirectoryContext_OpenStream__SWIG_0(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), swig_ptrTo_stream_ptr, cache_size, cache_count), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    finally
    {
      // This runs even when the native call throws. The slot is therefore always freed and the out
      // parameter always assigned.
      IntPtr stream_ptr = System.Runtime.InteropServices.Marshal.ReadIntPtr( swig_ptrTo_stream);
      System.Runtime.InteropServices.Marshal.FreeHGlobal( swig_ptrTo_stream);
      if (stream_ptr == IntPtr.Zero)
      {
        stream = null;
      }
      else
      {
        // Wrapped with ownership, so disposing the returned CStream deletes the native stream.
        stream = new CStream(stream_ptr, true);
        CStream.AutoUpcast( ref stream );
      }
    }
    return ret;
  }

  /// <summary>
  /// Same slot handling as the full overload, with cache_count left out of the native call.
  /// </summary>
  public override Result OpenStream(CContainerReader reader, CString name, out CStream stream, int cache_size) {
    IntPtr swig_ptrTo_stream = System.Runtime.InteropServices.Marshal.AllocHGlobal( 8);
    HandleRef swig_ptrTo_stream_ptr = new HandleRef( null, swig_ptrTo_stream );
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_ptrTo_stream, IntPtr.Zero );
    Result ret;
    try
    {
      ret = new Result(ModulePINVOKE.CContainerDirectoryContext_OpenStream__SWIG_1(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), swig_ptrTo_stream_ptr, cache_size), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    finally
    {
      IntPtr stream_ptr = System.Runtime.InteropServices.Marshal.ReadIntPtr( swig_ptrTo_stream);
      System.Runtime.InteropServices.Marshal.FreeHGlobal( swig_ptrTo_stream);
      if (stream_ptr == IntPtr.Zero)
      {
        stream = null;
      }
      else
      {
        stream = new CStream(stream_ptr, true);
        CStream.AutoUpcast( ref stream );
      }
    }
    return ret;
  }

  /// <summary>
  /// Passes no cache arguments to the native call. The slot handling is unchanged.
  /// </summary>
  public override Result OpenStream(CContainerReader reader, CString name, out CStream stream) {
    IntPtr swig_ptrTo_stream = System.Runtime.InteropServices.Marshal.AllocHGlobal( 8);
    HandleRef swig_ptrTo_stream_ptr = new HandleRef( null, swig_ptrTo_stream );
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_ptrTo_stream, IntPtr.Zero );
    Result ret;
    try
    {
      ret = new Result(ModulePINVOKE.CContainerDirectoryContext_OpenStream__SWIG_2(swigCPtr, CContainerReader.getCPtr(reader), CString.getCPtr(name), swig_ptrTo_stream_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    finally
    {
      IntPtr stream_ptr = System.Runtime.InteropServices.Marshal.ReadIntPtr( swig_ptrTo_stream);
      System.Runtime.InteropServices.Marshal.FreeHGlobal( swig_ptrTo_stream);
      if (stream_ptr == IntPtr.Zero)
      {
        stream = null;
      }
      else
      {
        stream = new CStream(stream_ptr, true);
        CStream.AutoUpcast( ref stream );
      }
    }
    return ret;
  }

  /// <summary>
  /// Writer counterpart of the reader overload with cache size and count. Only the native entry
  /// point and the handle passed differ.
  /// </summary>
  public override Result OpenStream(CContainerWriter writer, CString name, out CStream stream, int cache_size, int cache_count) {
    IntPtr swig_ptrTo_stream = System.Runtime.InteropServices.Marshal.AllocHGlobal( 8);
    HandleRef swig_ptrTo_stream_ptr = new HandleRef( null, swig_ptrTo_stream );
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_ptrTo_stream, IntPtr.Zero );
    Result ret;
    try
    {
      ret = new Result(ModulePINVOKE.CContainerDirectoryContext_OpenStream__SWIG_3(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), swig_ptrTo_stream_ptr, cache_size, cache_count), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    finally
    {
      IntPtr stream_ptr = System.Runtime.InteropServices.Marshal.ReadIntPtr( swig_ptrTo_stream);
      System.Runtime.InteropServices.Marshal.FreeHGlobal( swig_ptrTo_stream);
      if (stream_ptr == IntPtr.Zero)
      {
        stream = null;
      }
      else
      {
        stream = new CStream(stream_ptr, true);
        CStream.AutoUpcast( ref stream );
      }
    }
    return ret;
  }

  /// <summary>
  /// Writer overload with cache_size only.
  /// </summary>
  public override Result OpenStream(CContainerWriter writer, CString name, out CStream stream, int cache_size) {
    IntPtr swig_ptrTo_stream = System.Runtime.InteropServices.Marshal.AllocHGlobal( 8);
    HandleRef swig_ptrTo_stream_ptr = new HandleRef( null, swig_ptrTo_stream );
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_ptrTo_stream, IntPtr.Zero );
    Result ret;
    try
    {
      ret = new Result(ModulePINVOKE.CContainerDirectoryContext_OpenStream__SWIG_4(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), swig_ptrTo_stream_ptr, cache_size), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    finally
    {
      IntPtr stream_ptr = System.Runtime.InteropServices.Marshal.ReadIntPtr( swig_ptrTo_stream);
      System.Runtime.InteropServices.Marshal.FreeHGlobal( swig_ptrTo_stream);
      if (stream_ptr == IntPtr.Zero)
      {
        stream = null;
      }
      else
      {
        stream = new CStream(stream_ptr, true);
        CStream.AutoUpcast( ref stream );
      }
    }
    return ret;
  }

  /// <summary>
  /// Writer overload with no cache arguments.
  /// </summary>
  public override Result OpenStream(CContainerWriter writer, CString name, out CStream stream) {
    IntPtr swig_ptrTo_stream = System.Runtime.InteropServices.Marshal.AllocHGlobal( 8);
    HandleRef swig_ptrTo_stream_ptr = new HandleRef( null, swig_ptrTo_stream );
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_ptrTo_stream, IntPtr.Zero );
    Result ret;
    try
    {
      ret = new Result(ModulePINVOKE.CContainerDirectoryContext_OpenStream__SWIG_5(swigCPtr, CContainerWriter.getCPtr(writer), CString.getCPtr(name), swig_ptrTo_stream_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    finally
    {
      IntPtr stream_ptr = System.Runtime.InteropServices.Marshal.ReadIntPtr( swig_ptrTo_stream);
      System.Runtime.InteropServices.Marshal.FreeHGlobal( swig_ptrTo_stream);
      if (stream_ptr == IntPtr.Zero)
      {
        stream = null;
      }
      else
      {
        stream = new CStream(stream_ptr, true);
        CStream.AutoUpcast( ref stream );
      }
    }
    return ret;
  }

  /// <summary>
  /// Native type id, read once at class initialisation.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CContainerDirectoryContext_Type_get();
}

}
