/*
 * Wraps a native pooled surface that implements both CPoolObject and CObject. Unlike the context
 * classes it is a root wrapper: it holds the owner flag itself, has a finalizer, and has no base
 * to release. Each interface gets its own native pointer through the explicit GetInterfaceCPtr
 * implementations, and Upcast uses one of these when another CObject is narrowed to a surface. The
 * remaining members expose the raw data pointer, length, stride and size, locking, type checks and
 * reference counting straight from the native object.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// CGraphicsSurface
/// </summary>
public class CGraphicsSurface : CPoolObject, CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor. Once it is cleared, Dispose no longer deletes the native object.
  /// </summary>
  protected bool swigCMemOwn;

  public CGraphicsSurface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGraphicsSurface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false. The lock and the flag checks keep it from deleting an object that
  /// Dispose already deleted, and SuppressFinalize in Dispose() normally stops it from running at
  /// all.
  /// </summary>
  ~CGraphicsSurface() {
    Dispose(false);
  }

  public virtual void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CGraphicsSurface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CPoolObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CGraphicsSurface_CPoolObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CGraphicsSurface_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CGraphicsSurface dibObject) {
  }


  /// <summary>
  /// Null in, null out. Acquiring before wrapping gives the owning result its own hold on the
  /// object.
  /// </summary>
  public static CGraphicsSurface Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CGraphicsSurface dibObjectSub = new CGraphicsSurface(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibObjectSub);
    return dibObjectSub;
  }
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }
  public virtual Result Lock() {
    // The Result wrapper owns the native status value returned by the lock call.
    Result ret = new Result(ModulePINVOKE.CGraphicsSurface_Lock(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Unlock() {
    ModulePINVOKE.CGraphicsSurface_Unlock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual System.IntPtr GetData() {
    System.IntPtr ret = ModulePINVOKE.CGraphicsSurface_GetData(swigCPtr);
    return ret;
  }

  public virtual int GetLength() {
    int ret = ModulePINVOKE.CGraphicsSurface_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetStride() {
    int ret = ModulePINVOKE.CGraphicsSurface_GetStride(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Area32 GetSize() {
    // The Area32 result is created as owner of the returned native value.
    Area32 ret = new Area32(ModulePINVOKE.CGraphicsSurface_GetSize(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CGraphicsSurface_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CGraphicsSurface_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode: calls through an object
  /// reference use the managed default, not this native value.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CGraphicsSurface_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString rather than overriding it, and returns a CString, or null for a
  /// zero pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CGraphicsSurface_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release act on the native object directly, separately from the wrapper's owner
  /// flag. Upcast calls Acquire before it makes an owning wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CGraphicsSurface_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CGraphicsSurface_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CGraphicsSurface_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
