/*
 * Binds a native inventory of container-reader factories to managed code. Static methods create
 * instances and list, look up, remove and restrict factories. Instance methods forward type
 * checks, hashing, string form and reference counting to the native object through swigCPtr. Every
 * native call is followed by a check of the module's pending-exception slot, and anything native
 * code left there is rethrown. Lifetime runs through IDisposable and a finalizer, and both end in
 * Dispose(bool), which subclasses override.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{ 

public class CContainerReaderInventoryInherit : CObject, IDisposable  {

  /// <summary>
  /// Shared with subclasses: true means this wrapper answers for destroying the native object, and
  /// the derived Dispose clears it before calling down.
  /// </summary>
  protected bool swigCMemOwn;
  internal new HandleRef swigCPtr;

  /// <summary>
  /// Stores cPtr as given, without upcasting; subclasses pass a pointer that is already upcast.
  /// </summary>
  public CContainerReaderInventoryInherit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CContainerReaderInventoryInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Calls the virtual Dispose(false), so a subclass override runs even when Dispose() was never
  /// called.
  /// </summary>
  ~CContainerReaderInventoryInherit() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit Dispose stops the finalizer from running the same
    // teardown again.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Works under a lock on the instance. If the wrapper still owns a non-zero handle, ownership is
  /// dropped and MethodAccessException is thrown before the handle is zeroed. Example: an owning
  /// instance of this class built directly throws here, while a CContainerReaderInventory reaching
  /// this through base.Dispose arrives with swigCMemOwn already false and only zeroes the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Gets the object's interface pointer from native code; the subclass Upcast methods wrap its
    // Handle.
    return new HandleRef(this, ModulePINVOKE.CContainerReaderInventoryInherit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t__TComponent CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CContainerReaderInventoryInherit_CreateInstance(type);
    // Wrapped with ownership false, so the returned handle does not take ownership of what native
    // code returned; a zero pointer yields null.
    SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t__TComponent ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t__TComponent(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CContainerReaderInventoryInherit_GetFactories();
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CContainerReaderInventoryInherit_GetFactory(type);
    SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    // A null list reaches native code as a zero pointer through getCPtr.
    ModulePINVOKE.CContainerReaderInventoryInherit_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t factory) {
    ModulePINVOKE.CContainerReaderInventoryInherit_RemoveFactory(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerReader_t.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CContainerReaderInventoryInherit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CContainerReaderInventoryInherit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This hides object.GetHashCode rather than overriding it, so the native hash is used only when
  /// the call goes through this type or a subclass.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CContainerReaderInventoryInherit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Likewise hides object.ToString, and returns an owning CString instead of a string.
  /// </summary>
  public virtual new CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CContainerReaderInventoryInherit_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CContainerReaderInventoryInherit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CContainerReaderInventoryInherit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CContainerReaderInventoryInherit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
