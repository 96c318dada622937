/*
 * Exposes a native registry of fan-in converter factories. Static calls create converters by type
 * code, look up or remove factories, and restrict access. Instance calls forward type queries,
 * hashing, text and reference counting to the native object in swigCPtr. Every call checks
 * ModulePINVOKE.SWIGPendingException afterwards, so an error recorded on the native side surfaces
 * as a managed exception as soon as the call returns.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace Obratia.Dib {

public class CVideoFanInConverterInventory : CObject, System.IDisposable {
  internal HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor; when true, Dispose treats the native object as owned by this wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  public CVideoFanInConverterInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoFanInConverterInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CVideoFanInConverterInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // An owned handle has no destructor this code can call, so disposal throws. The flag is
          // cleared before the throw, which lets a later Dispose just drop the handle.
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Builds the HandleRef with this as its wrapper, which keeps the inventory reachable for as
    // long as the returned HandleRef is held.
    return new HandleRef(this, ModulePINVOKE.CVideoFanInConverterInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static CVideoFanInConverter CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CVideoFanInConverterInventory_CreateInstance(type);
    // A zero pointer yields null. Otherwise the converter is wrapped with ownership, so its
    // Dispose passes it to delete_CVideoFanInConverter.
    CVideoFanInConverter ret = (cPtr == IntPtr.Zero) ? null : new CVideoFanInConverter(cPtr, true);
    CVideoFanInConverter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInConverter_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CVideoFanInConverterInventory_GetFactories();
    // The list wrapper is built with false, unlike CreateInstance's true, so it is not marked as
    // owning the native list.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInConverter_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInConverter_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CVideoFanInConverterComponentFactory GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CVideoFanInConverterInventory_GetFactory(type);
    // A zero pointer returns null; the factory wrapper is built without ownership.
    CVideoFanInConverterComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CVideoFanInConverterComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    // getCPtr maps a null list to a zero handle, so null reaches native code as a null pointer.
    ModulePINVOKE.CVideoFanInConverterInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(CVideoFanInConverterComponentFactory factory) {
    // A null factory likewise becomes a zero handle.
    ModulePINVOKE.CVideoFanInConverterInventory_RemoveFactory(CVideoFanInConverterComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVideoFanInConverterInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoFanInConverterInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    // The hash and the string below come from the native object, not from the managed wrapper.
    int ret = ModulePINVOKE.CVideoFanInConverterInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CVideoFanInConverterInventory_ToString(swigCPtr);
    // The returned CString is wrapped as owned, and a zero pointer gives null.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CVideoFanInConverterInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CVideoFanInConverterInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CVideoFanInConverterInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
