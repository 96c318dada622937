/*
 * Specializes the package context for a context created from a path. It overrides the path and
 * stream members so that each call goes to the directory context's native entry points instead of
 * the base ones. The path can be given as a managed string, a native wide-character pointer or a
 * CString, and each form creates a new owned native object. Results are wrapped as in the base
 * class, with pending native exceptions rethrown after each call. Disposal deletes the native
 * object at this level and clears the shared ownership flag, so the base Dispose only zeroes its
 * own handle.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CPackageDirectoryContext : CPackageContext {
  /// <summary>
  /// Hides the base handle. Base methods that are not overridden keep using the upcast pointer,
  /// while the overrides here use this derived pointer.
  /// </summary>
  internal new HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast entry point, while this class keeps the
  /// raw one.
  /// </summary>
  internal CPackageDirectoryContext(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageDirectoryContext_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPackageDirectoryContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears swigCMemOwn before deleting, so base.Dispose sees no ownership and only zeroes its own
  /// handle. base.Dispose runs even when this handle is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageDirectoryContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public new static void AutoUpcast(ref CPackageDirectoryContext dibObject) {}
  /// <summary>
  /// Returns null for null input. Acquire runs before the owning wrapper is built over the same
  /// native object the argument holds.
  /// </summary>
  new public static CPackageDirectoryContext Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CPackageDirectoryContext wrap = new CPackageDirectoryContext(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref wrap);
    return wrap;
  }
  new public object DebugProperties {
    get { return Obratia.Dib.Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// The managed string is marshalled by the ModulePINVOKE declaration, and the new object is owned
  /// by this wrapper.
  /// </summary>
  public CPackageDirectoryContext(string path) : this(ModulePINVOKE.new_CPackageDirectoryContext__SWIG_0(path), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CPackageDirectoryContext(SWIGTYPE_p_wchar_t path) : this(ModulePINVOKE.new_CPackageDirectoryContext__SWIG_1(SWIGTYPE_p_wchar_t.getCPtr(path)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CPackageDirectoryContext(Obratia.Dib.CString path) : this(ModulePINVOKE.new_CPackageDirectoryContext__SWIG_2(Obratia.Dib.CString.getCPtr(path)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new owning CString, or null for a zero pointer.
  /// </summary>
  public Obratia.Dib.CString GetPath() {
    IntPtr cPtr = ModulePINVOKE.CPackageDirectoryContext_GetPath(swigCPtr);
    Obratia.Dib.CString ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CString(cPtr, true);
    Obratia.Dib.CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  override public Obratia.Dib.CString GetCurrentFilePath() {
    IntPtr cPtr = ModulePINVOKE.CPackageDirectoryContext_GetCurrentFilePath(swigCPtr);
    Obratia.Dib.CString ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CString(cPtr, true);
    Obratia.Dib.CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  override public Obratia.Dib.CString GetFilePath(Obratia.Dib.CString name) {
    IntPtr cPtr = ModulePINVOKE.CPackageDirectoryContext_GetFilePath(swigCPtr, Obratia.Dib.CString.getCPtr(name));
    Obratia.Dib.CString ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CString(cPtr, true);
    Obratia.Dib.CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zeroed pointer slot, freed in finally, as the base OpenStream, but passes this
  /// class's derived handle to the directory context's native function.
  /// </summary>
  override public Obratia.Dib.Result OpenStream(Obratia.Dib.CPackage package, Obratia.Dib.CString name, bool root, out Obratia.Dib.CStream stream) {
    IntPtr stream_ptr = Marshal.AllocHGlobal(8);
    HandleRef stream_ref = new HandleRef(stream_ptr, stream_ptr);
    Marshal.WriteIntPtr(stream_ptr, IntPtr.Zero);
    try {
      Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageDirectoryContext_OpenStream(swigCPtr, Obratia.Dib.CPackage.getCPtr(package), Obratia.Dib.CString.getCPtr(name), root, stream_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr stream_ptrptr = Marshal.ReadIntPtr(stream_ptr);
      Marshal.FreeHGlobal(stream_ptr);
      if (stream_ptrptr == IntPtr.Zero) {
        stream = null;
      }
      else {
        stream = new Obratia.Dib.CStream(stream_ptrptr, true);
        Obratia.Dib.CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Uses the same slot pattern, with triggerCallback forwarded to the directory context's first
  /// native overload.
  /// </summary>
  override public Obratia.Dib.Result CloseStream(out Obratia.Dib.CStream stream, bool triggerCallback) {
    IntPtr stream_ptr = Marshal.AllocHGlobal(8);
    HandleRef stream_ref = new HandleRef(stream_ptr, stream_ptr);
    Marshal.WriteIntPtr(stream_ptr, IntPtr.Zero);
    try {
      Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageDirectoryContext_CloseStream__SWIG_0(swigCPtr, stream_ref, triggerCallback), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr stream_ptrptr = Marshal.ReadIntPtr(stream_ptr);
      Marshal.FreeHGlobal(stream_ptr);
      if (stream_ptrptr == IntPtr.Zero) {
        stream = null;
      }
      else {
        stream = new Obratia.Dib.CStream(stream_ptrptr, true);
        Obratia.Dib.CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Calls the separate native overload without triggerCallback; no default is supplied on the
  /// managed side.
  /// </summary>
  override public Obratia.Dib.Result CloseStream(out Obratia.Dib.CStream stream) {
    IntPtr stream_ptr = Marshal.AllocHGlobal(8);
    HandleRef stream_ref = new HandleRef(stream_ptr, stream_ptr);
    Marshal.WriteIntPtr(stream_ptr, IntPtr.Zero);
    try {
      Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageDirectoryContext_CloseStream__SWIG_1(swigCPtr, stream_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr stream_ptrptr = Marshal.ReadIntPtr(stream_ptr);
      Marshal.FreeHGlobal(stream_ptr);
      if (stream_ptrptr == IntPtr.Zero) {
        stream = null;
      }
      else {
        stream = new Obratia.Dib.CStream(stream_ptrptr, true);
        Obratia.Dib.CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Overrides the base DeleteStream and returns a new owning Result wrapper from the directory
  /// context's native function.
  /// </summary>
  override public Obratia.Dib.Result DeleteStream(Obratia.Dib.CString name) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageDirectoryContext_DeleteStream(swigCPtr, Obratia.Dib.CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
