/*
 * Wraps a native file-set object behind a handle so .NET code can build one from an XML element or
 * empty, read its file count, family and index strings, and manage its native reference count.
 * Every accessor passes the stored handle to a ModulePINVOKE entry point, then rethrows any
 * exception the native side left pending. A flag set at construction records whether this wrapper
 * owns the native object. Dispose or the finalizer deletes the native object only while that flag
 * holds, then zeroes the handle, so later calls pass a null pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CBwfFileSet : CObject, IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each native call that receives it,
  /// so the finalizer cannot delete the object mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object; Upcast, Create and the
  /// default constructor all pass true.
  /// </summary>
  protected bool swigCMemOwn;

  public CBwfFileSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CBwfFileSet obj) {
    // A null wrapper maps to a zero handle, so callers can pass a missing file set to a native
    // function as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CBwfFileSet() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The flag is cleared before delete and the handle is zeroed afterwards, so a second Dispose
    // finds a zero handle and does nothing. A non-owning wrapper only drops its handle.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBwfFileSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CBwfFileSet_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CBwfFileSet dibObject) {
  }

  public static CBwfFileSet Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // The source is acquired first, then its interface pointer is wrapped with ownership set, so
    // disposing the returned wrapper deletes through its own pointer while the source wrapper
    // keeps its handle.
    dibObject.Acquire();
    CBwfFileSet castObject = new CBwfFileSet(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref castObject);
    return castObject;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
    public static CBwfFileSet Create(CXmlElement element) {
      IntPtr cPtr = ModulePINVOKE.CBwfFileSet_Create(CXmlElement.getCPtr(element));
      // A zero pointer from the native factory yields null rather than a wrapper around nothing.
      CBwfFileSet ret = (cPtr == IntPtr.Zero) ? null : new CBwfFileSet(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  public CBwfFileSet() : this(ModulePINVOKE.new_CBwfFileSet(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

    public int GetTotalFiles() {
      int ret = ModulePINVOKE.CBwfFileSet_GetTotalFiles(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString GetFamilyUid() {
      IntPtr cPtr = ModulePINVOKE.CBwfFileSet_GetFamilyUid(swigCPtr);
      // Each string getter returns a new owning CString, or null when the native side returns no
      // string; the caller should dispose it.
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString GetFamilyName() {
      IntPtr cPtr = ModulePINVOKE.CBwfFileSet_GetFamilyName(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString GetFileSetIndex() {
      IntPtr cPtr = ModulePINVOKE.CBwfFileSet_GetFileSetIndex(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetCObjectType() {
      uint ret = ModulePINVOKE.CBwfFileSet_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CBwfFileSet_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    public virtual int GetHashCode() {
      int ret = ModulePINVOKE.CBwfFileSet_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual CString ToString() {
      IntPtr cPtr = ModulePINVOKE.CBwfFileSet_ToString(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Acquire() {
      ModulePINVOKE.CBwfFileSet_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Release() {
      ModulePINVOKE.CBwfFileSet_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetReferences() {
      int ret = ModulePINVOKE.CBwfFileSet_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

}

}
