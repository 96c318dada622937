/*
 * Wraps a native memory context that hands out linear and pixel data references and holds settings
 * for wait time, allocation limit and alignment. Each wrapper keeps a HandleRef and its own
 * ownership flag; every native call is followed by a check that rethrows any pending native
 * exception. Dispose, called directly or from the finalizer, deletes the native object once, and
 * only while the wrapper owns it. Upcast takes an extra native reference before wrapping another
 * CObject; AutoUpcast does nothing, so wrappers always stay CMemoryContext.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

/// <summary>
/// Unlike CMediaSample, this class chains to no base wrapper, so it declares its own ownership flag
/// and finalizer.
/// </summary>
public class CMemoryContext : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for the native delete; Dispose clears it before
  /// deleting so a second call skips the delete.
  /// </summary>
  protected bool swigCMemOwn;

  public CMemoryContext(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMemoryContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false; an explicit Dispose passes true and suppresses finalization, so
  /// the native delete is never attempted twice.
  /// </summary>
  ~CMemoryContext() {
    Dispose(false);
  }

  public virtual void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locking the wrapper keeps an explicit Dispose and any other Dispose on the same instance from
  /// both deleting; afterwards the handle is zero and later calls pass IntPtr.Zero natively.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMemoryContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Converts this context's pointer to the native CObject view of the same object.
    return new HandleRef(this, ModulePINVOKE.CMemoryContext_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty: no subclass dispatch is done, so Upcast and the getters keep the wrapper as it was
  /// created.
  /// </summary>
  public static void AutoUpcast(ref CMemoryContext dibObject) {
  }

  /// <summary>
  /// A null input returns null; otherwise Acquire gives the new owning wrapper its own reference,
  /// which its Dispose later balances.
  /// </summary>
  public static CMemoryContext Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();  // need this - because we are creating a new managed object around the object.

    CMemoryContext ret = new CMemoryContext(dibObject.GetInterfaceCPtr().Handle, true);
    CMemoryContext.AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMemoryContext_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wait time, allocation limit and alignment are plain native get/set pairs; their units and
  /// valid ranges are enforced natively, not here.
  /// </summary>
  public int GetWaitTime() {
    int ret = ModulePINVOKE.CMemoryContext_GetWaitTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWaitTime(int limit) {
    ModulePINVOKE.CMemoryContext_SetWaitTime(swigCPtr, limit);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetAllocationLimit() {
    long ret = ModulePINVOKE.CMemoryContext_GetAllocationLimit(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAllocationLimit(long limit) {
    ModulePINVOKE.CMemoryContext_SetAllocationLimit(swigCPtr, limit);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reports the byte total the native context tracks.
  /// </summary>
  public long GetTotalBytes() {
    long ret = ModulePINVOKE.CMemoryContext_GetTotalBytes(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAlignment() {
    int ret = ModulePINVOKE.CMemoryContext_GetAlignment(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAlignment(int alignment) {
    ModulePINVOKE.CMemoryContext_SetAlignment(swigCPtr, alignment);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int overload returns a linear reference of the given length; the CVideoProperties overload
  /// returns a pixel reference, with null properties sent as a zero handle.
  /// </summary>
  public virtual CLinearDataReference GetDataReference(int length) {
    IntPtr cPtr = ModulePINVOKE.CMemoryContext_GetDataReference__SWIG_0(swigCPtr, length);
    CLinearDataReference ret = (cPtr == IntPtr.Zero) ? null : new CLinearDataReference(cPtr, true);
    CLinearDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CPixelDataReference GetDataReference(CVideoProperties properties) {
    IntPtr cPtr = ModulePINVOKE.CMemoryContext_GetDataReference__SWIG_2(swigCPtr, CVideoProperties.getCPtr(properties));
    CPixelDataReference ret = (cPtr == IntPtr.Zero) ? null : new CPixelDataReference(cPtr, true);
    CPixelDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Create overloads take the same arguments as GetDataReference but call separate native entry
  /// points; each result is an owning wrapper, or null for a zero pointer.
  /// </summary>
  public virtual CLinearDataReference CreateDataReference(int length) {
    IntPtr cPtr = ModulePINVOKE.CMemoryContext_CreateDataReference__SWIG_0(swigCPtr, length);
    CLinearDataReference ret = (cPtr == IntPtr.Zero) ? null : new CLinearDataReference(cPtr, true);
    CLinearDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CPixelDataReference CreateDataReference(CVideoProperties properties) {
    IntPtr cPtr = ModulePINVOKE.CMemoryContext_CreateDataReference__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties));
    CPixelDataReference ret = (cPtr == IntPtr.Zero) ? null : new CPixelDataReference(cPtr, true);
    CPixelDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMemoryContext_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual, not override, so calls through an object reference use System.Object's
  /// GetHashCode and ToString.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMemoryContext_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMemoryContext_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire adds a native reference and Release drops one; GetReferences reports the count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMemoryContext_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMemoryContext_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMemoryContext_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from the native library during type initialization; GetCObjectType returns this code for
  /// a memory context.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMemoryContext_Type_get();
}

}
