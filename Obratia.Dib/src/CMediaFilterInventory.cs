namespace Obratia.Dib {
using global::System;
using global::System.Runtime.InteropServices;

public class CMediaFilterInventory : CObject, IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper stays reachable while the pointer
  /// is in use by a native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Taken from the constructor argument; when true, this wrapper counts as the owner of the native
  /// object's lifetime.
  /// </summary>
  protected bool swigCMemOwn;

  public CMediaFilterInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so static calls such as RestrictAccess and RemoveFactory
  /// can pass null through as a zero pointer.
  /// </summary>
  public static HandleRef getCPtr(CMediaFilterInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMediaFilterInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// lock(this) keeps an explicit Dispose and the finalizer from running this body at once. After a
  /// pass on a non-owning wrapper the handle is zero, so later calls do nothing. On an owning
  /// wrapper, ownership is cleared and MethodAccessException is thrown before the handle is reset.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Only the raw handle is passed here, and the result is wrapped with this instance as its
    // holder.
    global::System.IntPtr ret = ModulePINVOKE.CMediaFilterInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new HandleRef(this, ret);
  }

  public static CMediaFilter CreateInstance(uint type) {
    // A zero pointer becomes null. Otherwise the new wrapper owns the filter, and AutoUpcast may
    // replace ret with a more specific wrapper type.
    global::System.IntPtr cPtr = ModulePINVOKE.CMediaFilterInventory_CreateInstance(type);
    CMediaFilter ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMediaFilter(cPtr, true);
    CMediaFilter.AutoUpcast(ref ret);
    // The native layer records an exception instead of throwing across the boundary. This check
    // rethrows it in managed code after the result has been wrapped.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMediaFilter_t_t GetFactories() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMediaFilterInventory_GetFactories();
    // Ownership is false, so the returned list stays owned by the native side and this wrapper
    // never frees it.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMediaFilter_t_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMediaFilter_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CMediaFilterComponentFactory GetFactory(uint type) {
    global::System.IntPtr cPtr = ModulePINVOKE.CMediaFilterInventory_GetFactory(type);
    // The factory is borrowed in the same way: null for a zero pointer, and not owned by the
    // returned wrapper.
    CMediaFilterComponentFactory ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMediaFilterComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    ModulePINVOKE.CMediaFilterInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(CMediaFilterComponentFactory factory) {
    ModulePINVOKE.CMediaFilterInventory_RemoveFactory(CMediaFilterComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMediaFilterInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMediaFilterInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    // The hash comes from the native object, not from managed object identity.
    int ret = ModulePINVOKE.CMediaFilterInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMediaFilterInventory_ToString(swigCPtr);
    // The returned CString owns its native string, and AutoUpcast may swap in a derived wrapper.
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Like GetReferences, this forwards to the native object and then surfaces any exception
    // recorded there.
    ModulePINVOKE.CMediaFilterInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMediaFilterInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMediaFilterInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
