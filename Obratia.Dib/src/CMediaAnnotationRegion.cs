/*
 * Wraps a native media annotation region behind a managed handle, with the same ownership and
 * disposal pattern as the period wrapper. Upcast turns any CObject into this type by acquiring it
 * and wrapping its interface pointer. GetProperties writes the region's properties into a
 * caller-supplied CProperties and reports the outcome as a Result. Each native call is followed by
 * a check that rethrows any exception the native side recorded.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMediaAnnotationRegion : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposal must delete the native region. It is cleared before the delete, so a second
  /// Dispose or the finalizer cannot delete it again.
  /// </summary>
  protected bool swigCMemOwn;

  public CMediaAnnotationRegion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMediaAnnotationRegion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMediaAnnotationRegion() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Under the lock, a non-zero handle is deleted only if owned and is then reset to zero.
    // Repeated Dispose calls therefore do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMediaAnnotationRegion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Native pointer to the CObject interface of this region. Upcast methods read it to build a
    // wrapper of another type.
    return new HandleRef(this, ModulePINVOKE.CMediaAnnotationRegion_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMediaAnnotationRegion dibObject) {
  }

  public static CMediaAnnotationRegion Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // The source gains a reference before a new owning wrapper is made over the same native
    // object. The handle is wrapped without any type check.
    dibObject.Acquire();
    CMediaAnnotationRegion ret = new CMediaAnnotationRegion(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get => Obratia.Dib.Module.DebugProperties.Create(this); }

  public virtual Result GetProperties(CProperties properties) {
    // The properties are written into the given object. The returned Result owns its native
    // object.
    Result ret = new Result(ModulePINVOKE.CMediaAnnotationRegion_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMediaAnnotationRegion_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMediaAnnotationRegion_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMediaAnnotationRegion_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMediaAnnotationRegion_ToString(swigCPtr);
    // A zero pointer yields null. Otherwise the CString owns the returned native string.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native Acquire entry point. Upcast calls Acquire on its source before wrapping it.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMediaAnnotationRegion_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMediaAnnotationRegion_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMediaAnnotationRegion_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
