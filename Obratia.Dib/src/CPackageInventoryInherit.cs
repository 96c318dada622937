/*
 * Base wrapper that holds a native pointer and forwards each call across the interop layer, where
 * any exception recorded as pending during the native call is rethrown on the managed side. Static
 * members reach the native factory registry: creating instances, listing or looking up factories,
 * removing one, and restricting access with a list. Instance members forward type checks, hashing,
 * string form and reference counting to the native object behind the stored pointer. Cleanup runs
 * through Dispose(bool), once from Dispose and otherwise from the finalizer, under a lock on the
 * instance.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class CPackageInventoryInherit : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing this wrapper should delete the native object; derived classes clear it
  /// after deleting.
  /// </summary>
  protected bool swigCMemOwn;

  public CPackageInventoryInherit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so null can be passed to the native side as a null
  /// pointer.
  /// </summary>
  public static HandleRef getCPtr(CPackageInventoryInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPackageInventoryInherit() {
    // Runs only if Dispose was never called, since Dispose suppresses finalization; the false
    // argument marks the finalizer path.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps concurrent Dispose calls from handling the same pointer twice; once the
    // handle is zero, later calls do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Converts the stored pointer to its CObject interface pointer on the native side; passing
    // this into the HandleRef keeps the wrapper alive for the call.
    return new HandleRef(this, ModulePINVOKE.CPackageInventoryInherit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t__TComponent CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CPackageInventoryInherit_CreateInstance(type);
    // Wrapped without ownership, so disposing the returned object does not delete the native
    // component.
    SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t__TComponent ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t__TComponent(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned list and, in GetFactory, the returned factory are non-owning wrappers; a zero
  /// pointer maps to null.
  /// </summary>
  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CPackageInventoryInherit_GetFactories();
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CPackageInventoryInherit_GetFactory(type);
    SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    // A null list is sent as a zero handle through getCPtr.
    ModulePINVOKE.CPackageInventoryInherit_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t factory) {
    ModulePINVOKE.CPackageInventoryInherit_RemoveFactory(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPackage_t.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    // Each instance call passes the stored handle, so it depends on the wrapper not having been
    // disposed yet.
    uint ret = ModulePINVOKE.CPackageInventoryInherit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPackageInventoryInherit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CPackageInventoryInherit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CPackageInventoryInherit_ToString(swigCPtr);
    // The returned string is wrapped as owner, so disposing it deletes the native string.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Acquire and Release forward to the native reference count, which GetReferences reads back;
    // Upcast depends on Acquire before making an owning wrapper.
    ModulePINVOKE.CPackageInventoryInherit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CPackageInventoryInherit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CPackageInventoryInherit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
