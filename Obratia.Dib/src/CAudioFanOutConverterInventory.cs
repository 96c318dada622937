/*
 * Exposes a native registry of fan-out converter factories through static methods, plus CObject
 * members that each instance forwards to the native side. CreateInstance builds a converter for a
 * type code and gives the caller an owning wrapper. GetFactories and GetFactory return wrappers
 * that do not own what they point to, while RestrictAccess and RemoveFactory pass their argument's
 * pointer to the registry. After each native call a pending native exception is rethrown.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Obratia.Dib {

public class CAudioFanOutConverterInventory : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CAudioFanOutConverterInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioFanOutConverterInventory obj) {
    if (obj != null)
      return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  ~CAudioFanOutConverterInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Same ownership rule as the factory wrapper: an owning instance throws after clearing its flag,
  /// while a non-owning one just zeroes its pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {

        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Passes the raw handle and keeps this object as the HandleRef target for the returned
    // interface pointer.
    return new HandleRef(this, ModulePINVOKE.CAudioFanOutConverterInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Static, so no inventory instance is needed.
  /// </summary>
  public static CAudioFanOutConverter CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAudioFanOutConverterInventory_CreateInstance(type);
    // A zero pointer becomes null rather than an exception, so callers must check. Otherwise the
    // caller owns the converter, and its Dispose deletes the native object.
    CAudioFanOutConverter ret = (cPtr == IntPtr.Zero) ? null : new CAudioFanOutConverter(cPtr, true);
    CAudioFanOutConverter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanOutConverter_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CAudioFanOutConverterInventory_GetFactories();
    // Created with ownership false: the list stays with the native side, and the wrapper is not
    // its owner.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanOutConverter_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanOutConverter_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CAudioFanOutConverterComponentFactory GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAudioFanOutConverterInventory_GetFactory(type);
    // Also not owned, so disposing the returned factory skips the throwing branch of its Dispose
    // and only zeroes its pointer.
    CAudioFanOutConverterComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CAudioFanOutConverterComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    // A null list goes through getCPtr as a zero pointer.
    ModulePINVOKE.CAudioFanOutConverterInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(CAudioFanOutConverterComponentFactory factory) {
    // The factory's pointer comes from getCPtr, so a null factory arrives at the native side as a
    // zero pointer.
    ModulePINVOKE.CAudioFanOutConverterInventory_RemoveFactory(CAudioFanOutConverterComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAudioFanOutConverterInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioFanOutConverterInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAudioFanOutConverterInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAudioFanOutConverterInventory_ToString(swigCPtr);
    // The returned string is owned by its new wrapper; a zero pointer gives null.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CAudioFanOutConverterInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAudioFanOutConverterInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAudioFanOutConverterInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
