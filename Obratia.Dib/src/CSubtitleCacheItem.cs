/*
 * Wraps one native subtitle cache entry, made of a canvas, a time and a duration, behind a managed
 * class with the same pointer-and-ownership pattern as the cache wrapper. Each accessor calls a
 * ModulePINVOKE entry point and then throws any exception the native side left pending. Only an
 * owning wrapper deletes the native item, in Dispose or the finalizer, and only once.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CSubtitleCacheItem : CObject, IDisposable {
  /// <summary>
  /// Native item pointer, rooted to this wrapper for the duration of each native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper is responsible for deleting the native item. It is cleared before the
  /// delete, so a second Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  public CSubtitleCacheItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so SetCanvas-style callers can pass null down as a null
  /// pointer.
  /// </summary>
  public static HandleRef getCPtr(CSubtitleCacheItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSubtitleCacheItem() {
    Dispose(false);
  }

  public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock makes concurrent disposal serial, and the zero-handle test makes repeated calls
  /// harmless. The disposing argument is ignored.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    lock(this)
    {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleCacheItem(swigCPtr);
        }
        // Reset whether or not the item was owned, so no stale pointer is used after disposal.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CSubtitleCacheItem_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CSubtitleCacheItem dibObject) {
  }

  /// <summary>
  /// Null input gives null. The source is Acquired before the new owning wrapper is built over its
  /// CObject interface pointer.
  /// </summary>
  public static CSubtitleCacheItem Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CSubtitleCacheItem __ret = new CSubtitleCacheItem(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref __ret);
    return __ret;
  }

  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }


  /// <summary>
  /// Allocates a native item that this wrapper owns. A pending native exception is thrown after the
  /// pointer is already stored.
  /// </summary>
  public CSubtitleCacheItem() : this(ModulePINVOKE.new_CSubtitleCacheItem__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies arg0 through new_CSubtitleCacheItem__SWIG_1. A null arg0 arrives as a zero pointer.
  /// </summary>
  public CSubtitleCacheItem(CSubtitleCacheItem arg0) : this(ModulePINVOKE.new_CSubtitleCacheItem__SWIG_1(CSubtitleCacheItem.getCPtr(arg0)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The canvas wrapper does not own its native object, so disposing it leaves the canvas alive. A
  /// zero pointer gives null.
  /// </summary>
  public CSubtitleGraphicsCanvas GetCanvas() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleCacheItem_GetCanvas(swigCPtr);
    CSubtitleGraphicsCanvas ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleGraphicsCanvas(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCanvas(CSubtitleGraphicsCanvas canvas) {
    // A null canvas is passed as a zero pointer through getCPtr.
    ModulePINVOKE.CSubtitleCacheItem_SetCanvas(swigCPtr, CSubtitleGraphicsCanvas.getCPtr(canvas));
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetTime() {
    // The value read here is thrown away if a native exception is pending.
    long ret = ModulePINVOKE.CSubtitleCacheItem_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTime(long time) {
    ModulePINVOKE.CSubtitleCacheItem_SetTime(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetDuration() {
    long ret = ModulePINVOKE.CSubtitleCacheItem_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDuration(long duration) {
    ModulePINVOKE.CSubtitleCacheItem_SetDuration(swigCPtr, duration);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSubtitleCacheItem_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleCacheItem_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSubtitleCacheItem_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleCacheItem_ToString(swigCPtr);
    // The CString owns its native string, and is null when the native side returns a zero pointer.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CSubtitleCacheItem_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSubtitleCacheItem_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSubtitleCacheItem_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
