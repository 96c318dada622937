/*
 * Wraps a native media annotation period (start, duration, name and a set of regions) behind a
 * managed handle. A wrapper either adopts an existing native pointer or has the native side create
 * a new object. Each accessor calls ModulePINVOKE with the stored handle and then rethrows any
 * exception the native call left pending. Disposal, explicit or through the finalizer, deletes the
 * native object only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMediaAnnotationPeriod : CObject, IDisposable {
  /// <summary>
  /// Handle to the native object. After disposal it is reset to a zero handle, so later Dispose
  /// calls do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CMediaAnnotationPeriod(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMediaAnnotationPeriod obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMediaAnnotationPeriod() {
    // Runs only when Dispose() was never called, because that call suppresses finalization.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes the check, the delete and the handle reset one step for concurrent Dispose
    // calls.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMediaAnnotationPeriod(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Gives the native pointer to this object's CObject interface. Upcast methods wrap this
    // pointer as their target type.
    return new HandleRef(this, ModulePINVOKE.CMediaAnnotationPeriod_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMediaAnnotationPeriod dibObject) {
  }

  public static CMediaAnnotationPeriod Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // The source is acquired first. Then a second wrapper that owns the same native object is
    // built from the source's interface pointer. No type check is made here, so the handle is
    // wrapped as it is.
    dibObject.Acquire();
    CMediaAnnotationPeriod ret = new CMediaAnnotationPeriod(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get => Obratia.Dib.Module.DebugProperties.Create(this); }

  /// <summary>
  /// The native side builds the object and this wrapper takes ownership. An exception recorded by
  /// the native side is rethrown after the wrapper has been constructed.
  /// </summary>
  public CMediaAnnotationPeriod(long start, long duration, CString name) : this(ModulePINVOKE.new_CMediaAnnotationPeriod(start, duration, CString.getCPtr(name)), true) {
    // Every native call in this class is followed by this check, which rethrows an exception the
    // native side recorded during the call.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetName() {
    IntPtr cPtr = ModulePINVOKE.CMediaAnnotationPeriod_GetName(swigCPtr);
    // A zero pointer yields null. Otherwise the returned string wrapper owns its native object.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetStart() {
    long ret = ModulePINVOKE.CMediaAnnotationPeriod_GetStart(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDuration() {
    long ret = ModulePINVOKE.CMediaAnnotationPeriod_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationRegion_t GetRegions() {
    IntPtr cPtr = ModulePINVOKE.CMediaAnnotationPeriod_GetRegions(swigCPtr);
    // The enumerator wrapper is created with ownership false, so disposing it never deletes the
    // native enumerator.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationRegion_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationRegion_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMediaAnnotationPeriod_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMediaAnnotationPeriod_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMediaAnnotationPeriod_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native CString, not a System.String. A zero pointer yields null.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMediaAnnotationPeriod_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMediaAnnotationPeriod_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMediaAnnotationPeriod_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMediaAnnotationPeriod_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
