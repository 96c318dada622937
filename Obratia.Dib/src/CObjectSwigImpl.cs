/*
 * Managed wrappers for the native object base and for a native helper built from any CObject.
 * CObjectSwigImpl keeps the native pointer and an ownership flag, and deletes the native object on
 * Dispose or finalisation only while it still owns it. GetInterfaceCPtr is implemented explicitly,
 * so it is reached only through the CObject interface, as Upcast does. Acquire, Release and
 * GetReferences pass straight to native code. The nested CAutoLock creates its native object from
 * a CObject's interface pointer and deletes it when disposed, which suits a using block.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CObjectSwigImpl : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived wrappers' Dispose overrides can test and clear it.
  /// </summary>
  protected bool swigCMemOwn;

  public CObjectSwigImpl(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CObjectSwigImpl obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, but the native delete still runs if the wrapper owns the object.
  /// </summary>
  ~CObjectSwigImpl() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit dispose the finalizer has nothing left to do, so it is suppressed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CObjectSwigImpl(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // The raw handle goes in, and the result is wrapped in a HandleRef that refers to this
    // wrapper, which keeps it from being collected while the pointer is passed to native calls.
    IntPtr ptr = ModulePINVOKE.CObjectSwigImpl_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    HandleRef ret = new HandleRef(this, ptr);
    return ret;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public static void AutoUpcast(ref CObjectSwigImpl dibObject) {
  }

  public CObjectSwigImpl() : this(ModulePINVOKE.new_CObjectSwigImpl__SWIG_2(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CObjectSwigImpl_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CObjectSwigImpl_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CObjectSwigImpl_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CObjectSwigImpl_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pass-through to native code; the wrapper's ownership flag does not change.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CObjectSwigImpl_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CObjectSwigImpl_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CObjectSwigImpl_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

public class CAutoLock : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CAutoLock(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle rather than throwing.
  /// </summary>
  public static HandleRef getCPtr(CObjectSwigImpl.CAutoLock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAutoLock() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CObjectSwigImpl_CAutoLock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A null object_ becomes a zero handle for the native constructor; the resulting object is
  /// owned, so it is deleted when this wrapper is disposed.
  /// </summary>
  public CAutoLock(CObject object_) : this(ModulePINVOKE.new_CObjectSwigImpl_CAutoLock((object_ == null) ? new HandleRef(null, IntPtr.Zero) : object_.GetInterfaceCPtr()), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
}
