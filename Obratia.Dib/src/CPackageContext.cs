/*
 * Wraps a native package context that manages the files and streams of a package. It lists, adds
 * and deletes file names, resolves paths, and opens, closes and deletes streams, and managed
 * callbacks can be registered for stream open, close and delete. Each call passes this object's
 * handle to ModulePINVOKE and then rethrows any pending native exception. Streams come back
 * through a one-pointer slot in unmanaged memory, which is read and freed in a finally block and
 * turned into an owning CStream. The path and stream members are virtual so that a subclass can
 * route them to its own native entry points.
 */
namespace Obratia.Dib {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CPackageContext : CObject, IDisposable {
  /// <summary>
  /// Native context pointer; it becomes zero after disposal.
  /// </summary>
  internal HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. A subclass clears this flag after its own
  /// delete, so this level does not delete the object again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without adding a reference. cMemoryOwn decides whether Dispose will
  /// delete the native object.
  /// </summary>
  internal CPackageContext(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(CPackageContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs Dispose(false), so an owned native object is still deleted when Dispose is
  /// never called.
  /// </summary>
  ~CPackageContext() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after an explicit dispose stops the finalizer from repeating the
  /// cleanup.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes Dispose calls on the same object. Ownership is cleared before the delete
  /// and the handle zeroed after it, so a second call finds a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// An explicit CObject member, hidden from editor completion. It asks native code for this
  /// context's CObject interface pointer, which the Upcast methods read through a CObject
  /// reference.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CPackageContext_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }
  /// <summary>
  /// Returns null for null input. Acquire runs before wrapping because the new wrapper is created
  /// as owner while the argument still holds the same native object.
  /// </summary>
  new public static CPackageContext Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CPackageContext wrap = new CPackageContext(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref wrap);
    return wrap;
  }
  new public object DebugProperties {
    get { return Obratia.Dib.Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// The body is empty, so the wrapper keeps the type it was constructed with.
  /// </summary>
  public static void AutoUpcast(ref CPackageContext dibObject) {}
  /// <summary>
  /// The signature used for native stream callbacks. Both arguments arrive as raw pointers, and the
  /// int result goes back to native code.
  /// </summary>
  public delegate int StreamCallback(IntPtr context, IntPtr path);

  /// <summary>
  /// The context pointer is passed through unchanged. This method keeps no managed reference to the
  /// delegate or the context.
  /// </summary>
  public void SetOpenStreamCallback(StreamCallback callback, IntPtr context) {
    ModulePINVOKE.CPackageContext_SetOpenStreamCallback(swigCPtr, callback, context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCloseStreamCallback(StreamCallback callback, IntPtr context) {
    ModulePINVOKE.CPackageContext_SetCloseStreamCallback(swigCPtr, callback, context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDeleteStreamCallback(StreamCallback callback, IntPtr context) {
    ModulePINVOKE.CPackageContext_SetDeleteStreamCallback(swigCPtr, callback, context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ResetFiles, MoveNextFile and the current-file getters only forward to native code; no
  /// iteration state is held on the managed side.
  /// </summary>
  public void ResetFiles() {
    ModulePINVOKE.CPackageContext_ResetFiles(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveNextFile() {
    bool ret = ModulePINVOKE.CPackageContext_MoveNextFile(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.CString GetCurrentFileName() {
    IntPtr cPtr = ModulePINVOKE.CPackageContext_GetCurrentFileName(swigCPtr);
    Obratia.Dib.CString ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CString(cPtr, true);
    Obratia.Dib.CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  virtual public Obratia.Dib.CString GetCurrentFilePath() {
    IntPtr cPtr = ModulePINVOKE.CPackageContext_GetCurrentFilePath(swigCPtr);
    Obratia.Dib.CString ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CString(cPtr, true);
    Obratia.Dib.CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the CString getters, the enumerator is wrapped without a call to AutoUpcast.
  /// </summary>
  public Obratia.Dib.CStringEnumerator GetFileNames() {
    IntPtr cPtr = ModulePINVOKE.CPackageContext_GetFileNames(swigCPtr);
    Obratia.Dib.CStringEnumerator ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CStringEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so that CPackageDirectoryContext can send the lookup to its own native function.
  /// </summary>
  virtual public Obratia.Dib.CString GetFilePath(Obratia.Dib.CString name) {
    IntPtr cPtr = ModulePINVOKE.CPackageContext_GetFilePath(swigCPtr, Obratia.Dib.CString.getCPtr(name));
    Obratia.Dib.CString ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CString(cPtr, true);
    Obratia.Dib.CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owning Result wrapper around the native status; name and root are
  /// forwarded as given.
  /// </summary>
  public Obratia.Dib.Result AddFileName(Obratia.Dib.CString name, bool root) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageContext_AddFileName(swigCPtr, Obratia.Dib.CString.getCPtr(name), root), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result DeleteFileName(Obratia.Dib.CString name) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageContext_DeleteFileName(swigCPtr, Obratia.Dib.CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates 8 bytes, enough for one pointer on 32- or 64-bit, and writes zero so that a slot
  /// native code never fills yields a null stream. The finally block reads and frees the slot and
  /// assigns stream whether the call returns or throws, so the buffer is always released.
  /// </summary>
  public virtual Obratia.Dib.Result OpenStream(Obratia.Dib.CPackage package, Obratia.Dib.CString name, bool root, out Obratia.Dib.CStream stream) {
    IntPtr stream_ptr = Marshal.AllocHGlobal(8);
    HandleRef stream_ref = new HandleRef(stream_ptr, stream_ptr);
    Marshal.WriteIntPtr(stream_ptr, IntPtr.Zero);
    try {
      Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageContext_OpenStream(swigCPtr, Obratia.Dib.CPackage.getCPtr(package), Obratia.Dib.CString.getCPtr(name), root, stream_ref), true);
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
  /// Uses the same pointer-slot pattern as OpenStream; triggerCallback goes to the first native
  /// overload.
  /// </summary>
  public virtual Obratia.Dib.Result CloseStream(out Obratia.Dib.CStream stream, bool triggerCallback) {
    IntPtr stream_ptr = Marshal.AllocHGlobal(8);
    HandleRef stream_ref = new HandleRef(stream_ptr, stream_ptr);
    Marshal.WriteIntPtr(stream_ptr, IntPtr.Zero);
    try {
      Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageContext_CloseStream__SWIG_0(swigCPtr, stream_ref, triggerCallback), true);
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
  /// This overload calls a separate native function instead of passing a default triggerCallback
  /// value from managed code.
  /// </summary>
  public virtual Obratia.Dib.Result CloseStream(out Obratia.Dib.CStream stream) {
    IntPtr stream_ptr = Marshal.AllocHGlobal(8);
    HandleRef stream_ref = new HandleRef(stream_ptr, stream_ptr);
    Marshal.WriteIntPtr(stream_ptr, IntPtr.Zero);
    try {
      Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageContext_CloseStream__SWIG_1(swigCPtr, stream_ref), true);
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

  public virtual Obratia.Dib.Result DeleteStream(Obratia.Dib.CString name) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageContext_DeleteStream(swigCPtr, Obratia.Dib.CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CPackageContext_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  virtual new public bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPackageContext_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, so it hides object.GetHashCode. Hash-based collections, which call
  /// object.GetHashCode, do not reach this native hash.
  /// </summary>
  virtual new public int GetHashCode() {
    int ret = ModulePINVOKE.CPackageContext_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a CString and hides object.ToString, so string formatting and any call through an
  /// object reference still use object.ToString.
  /// </summary>
  virtual new public Obratia.Dib.CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CPackageContext_ToString(swigCPtr);
    Obratia.Dib.CString ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CString(cPtr, true);
    Obratia.Dib.CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to native Acquire, the call each Upcast makes before it creates an owning wrapper.
  /// </summary>
  new public void Acquire() {
    ModulePINVOKE.CPackageContext_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  new public void Release() {
    ModulePINVOKE.CPackageContext_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  new public int GetReferences() {
    int ret = ModulePINVOKE.CPackageContext_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
