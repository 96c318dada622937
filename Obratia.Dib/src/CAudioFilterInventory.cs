/*
 * Wraps a native audio filter inventory for managed callers. Static members reach native code
 * without an instance, while instance members pass the wrapped pointer in swigCPtr. After every
 * native call, a pending native exception is checked for and rethrown in managed code. Returned
 * native objects are wrapped either as owned (CreateInstance, ToString) or as borrowed
 * (GetFactories, GetFactory).
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioFilterInventory : CObject, System.IDisposable {
  /// <summary>
  /// The HandleRef names this wrapper as its owner, so the wrapper stays reachable while the native
  /// pointer is in use by a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether this wrapper owns the native object; it is set only by the constructor and cleared in
  /// Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  public CAudioFilterInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioFilterInventory obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer rather than
    // managed code throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAudioFilterInventory() {
    // The finalizer passes false; only Dispose() also suppresses finalization afterwards.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check mean that once the handle is cleared, later calls do
    // nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // An owning wrapper drops its ownership flag and throws before the handle is cleared, so
        // the handle stays set.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // The interface pointer comes from native code rather than from swigCPtr itself.
    HandleRef ret = new HandleRef(this, ModulePINVOKE.CAudioFilterInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return ret;
  }

  public static CAudioFilter CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAudioFilterInventory_CreateInstance(type);
    // A zero pointer gives null; otherwise the wrapper is created as owner of the new native
    // filter.
    CAudioFilter ret = (cPtr == IntPtr.Zero) ? null : new CAudioFilter(cPtr, true);
    CAudioFilter.AutoUpcast(ref ret);
    // The native call records errors instead of throwing; this check turns them into managed
    // exceptions.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFilter_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CAudioFilterInventory_GetFactories();
    // This wrapper is not owner, so the native list is not tied to this wrapper's lifetime.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFilter_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFilter_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CAudioFilterComponentFactory GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAudioFilterInventory_GetFactory(type);
    // This factory wrapper is borrowed (not owner), as in GetFactories.
    CAudioFilterComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CAudioFilterComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    ModulePINVOKE.CAudioFilterInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(CAudioFilterComponentFactory factory) {
    ModulePINVOKE.CAudioFilterInventory_RemoveFactory(CAudioFilterComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAudioFilterInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioFilterInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAudioFilterInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returning CString instead of string means this method hides object.ToString rather than
  /// overriding it; GetHashCode likewise hides object.GetHashCode.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAudioFilterInventory_ToString(swigCPtr);
    // This result is owned by the returned wrapper and passed to AutoUpcast, as in CreateInstance.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CAudioFilterInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAudioFilterInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    // This reads the native count that Acquire and Release act on.
    int ret = ModulePINVOKE.CAudioFilterInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
