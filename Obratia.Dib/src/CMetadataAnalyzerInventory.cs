/*
 * Wraps static native access to the set of metadata analyzer factories: creating an analyzer by
 * type id, listing or looking up factories, removing one and restricting access with a list. These
 * static methods need no instance and call native functions directly, wrapping any returned
 * pointer. CreateInstance returns an owning CMetadataAnalyzer, while GetFactory and GetFactories
 * return wrappers that do not own their pointers. The instance members mirror the CObject members
 * of the factory wrapper, and every native call is followed by a check that rethrows a pending
 * native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMetadataAnalyzerInventory : global::System.IDisposable, CObject {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CMetadataAnalyzerInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMetadataAnalyzerInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMetadataAnalyzerInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The rule matches the factory wrapper. An owning instance throws MethodAccessException once,
  /// and later calls only zero the handle. A non-owning instance just zeroes it.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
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
    return new HandleRef(this, ModulePINVOKE.CMetadataAnalyzerInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// A zero pointer from native code becomes null, so callers must check the result. A non-null
  /// analyzer is built with ownership true, so its Dispose deletes the native object.
  /// </summary>
  public static CMetadataAnalyzer CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMetadataAnalyzerInventory_CreateInstance(type);
    CMetadataAnalyzer ret = (cPtr == IntPtr.Zero) ? null : new CMetadataAnalyzer(cPtr, true);
    CMetadataAnalyzer.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned list wrapper is built with ownership false, so it does not take ownership of the
  /// native list.
  /// </summary>
  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataAnalyzer_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CMetadataAnalyzerInventory_GetFactories();
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataAnalyzer_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CMetadataAnalyzer_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when native code gives back a zero pointer for the type. Because the factory
  /// wrapper does not own its pointer, disposing it only drops the handle instead of throwing.
  /// </summary>
  public static CMetadataAnalyzerComponentFactory GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMetadataAnalyzerInventory_GetFactory(type);
    CMetadataAnalyzerComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CMetadataAnalyzerComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The list reaches native code only as a handle obtained through CFourList.getCPtr.
  /// </summary>
  public static void RestrictAccess(CFourList accessList) {
    ModulePINVOKE.CMetadataAnalyzerInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null factory is passed as a zero handle, because CMetadataAnalyzerComponentFactory.getCPtr
  /// maps null to IntPtr.Zero.
  /// </summary>
  public static void RemoveFactory(CMetadataAnalyzerComponentFactory factory) {
    ModulePINVOKE.CMetadataAnalyzerInventory_RemoveFactory(CMetadataAnalyzerComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMetadataAnalyzerInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMetadataAnalyzerInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMetadataAnalyzerInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMetadataAnalyzerInventory_ToString(swigCPtr);
    // As in the factory wrapper, a zero pointer yields null and a non-null string wrapper owns its
    // native object.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMetadataAnalyzerInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMetadataAnalyzerInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMetadataAnalyzerInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
