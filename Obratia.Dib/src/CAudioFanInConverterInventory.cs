/*
 * Gives static access to a native registry of fan-in converter factories: create a converter by
 * type code, list or look up factories, remove one, or restrict access with a CFourList. The
 * static methods need no instance; the instance members only expose the registry's CObject
 * identity and reference count. The wrapper cannot delete the native registry: an owning instance
 * throws from Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioFanInConverterInventory : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose throws MethodAccessException; it is cleared just before the throw.
  /// </summary>
  protected bool swigCMemOwn;

  public CAudioFanInConverterInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioFanInConverterInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAudioFanInConverterInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // swigCPtr is left set after this throw.
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAudioFanInConverterInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The converter is wrapped with ownership true, and null is returned when the native side gives
  /// back a zero pointer for the type code.
  /// </summary>
  public static CAudioFanInConverter CreateInstance(uint type) {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioFanInConverterInventory_CreateInstance(type);
    CAudioFanInConverter ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioFanInConverter(cPtr, true);
    CAudioFanInConverter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanInConverter_t_t GetFactories() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioFanInConverterInventory_GetFactories();
    // The factory list is built with false as its second argument.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanInConverter_t_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioFanInConverter_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CAudioFanInConverterComponentFactory GetFactory(uint type) {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioFanInConverterInventory_GetFactory(type);
    // Built without ownership, so disposing the returned factory does not reach the throwing
    // branch of its Dispose.
    CAudioFanInConverterComponentFactory ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioFanInConverterComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    // A null accessList reaches the native side as a zero pointer through getCPtr.
    ModulePINVOKE.CAudioFanInConverterInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(CAudioFanInConverterComponentFactory factory) {
    // A null factory reaches the native side as a zero pointer.
    ModulePINVOKE.CAudioFanInConverterInventory_RemoveFactory(CAudioFanInConverterComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAudioFanInConverterInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioFanInConverterInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.GetHashCode, like the other wrappers' GetHashCode.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAudioFanInConverterInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioFanInConverterInventory_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward to the native reference count of the registry
  /// object.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAudioFanInConverterInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAudioFanInConverterInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAudioFanInConverterInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
