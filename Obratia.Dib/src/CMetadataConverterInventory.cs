/*
 * Gives static access to metadata converter factories, with no instance needed: it creates a
 * converter from a type id, lists or looks up factories, takes an access list of fourcc codes, and
 * removes a factory. Each static and instance call passes its arguments to a ModulePINVOKE entry
 * point. It then rethrows any pending native exception before returning. The instance members
 * repeat the same CObject handling as the factory wrapper, including the ownership-dependent
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMetadataConverterInventory : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CMetadataConverterInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMetadataConverterInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMetadataConverterInventory() {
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
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMetadataConverterInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The converter is wrapped as owning, so its Dispose calls delete_CMetadataConverter on the
  /// native object. A zero pointer from the native call gives null, and AutoUpcast, whose body is
  /// empty, leaves either result as it is.
  /// </summary>
  public static CMetadataConverter CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMetadataConverterInventory_CreateInstance(type);
    CMetadataConverter ret = (cPtr == IntPtr.Zero) ? null : new CMetadataConverter(cPtr, true);
    CMetadataConverter.AutoUpcast(ref ret);
    // If the native call left an exception pending, the wrapper built above is dropped without
    // being disposed, and the exception is thrown.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataConverter_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CMetadataConverterInventory_GetFactories();
    // The list wrapper is built without ownership, so disposing it leaves the native list alone; a
    // zero pointer gives null.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataConverter_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataConverter_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CMetadataConverterComponentFactory GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMetadataConverterInventory_GetFactory(type);
    // The factory is wrapped without ownership, so its Dispose only clears the handle and never
    // reaches the throwing branch; a zero pointer for this type gives null.
    CMetadataConverterComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CMetadataConverterComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    // The access list reaches the native side only as the handle that CFourList.getCPtr produces.
    ModulePINVOKE.CMetadataConverterInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(CMetadataConverterComponentFactory factory) {
    // A null factory is passed as a zero handle, because getCPtr turns null into IntPtr.Zero.
    ModulePINVOKE.CMetadataConverterInventory_RemoveFactory(CMetadataConverterComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMetadataConverterInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMetadataConverterInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMetadataConverterInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMetadataConverterInventory_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMetadataConverterInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMetadataConverterInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMetadataConverterInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
