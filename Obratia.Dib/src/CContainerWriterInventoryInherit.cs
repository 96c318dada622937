/*
 * Binds a native CObject-derived inventory to .NET by storing a native handle and an ownership
 * flag. Instance calls such as type checks, hashing, string conversion and reference calls are
 * forwarded to the native layer. Static calls create instances and reach, restrict or remove
 * registered factories. Disposal zeroes the handle but throws if ownership is still set, so an
 * owning subclass must give up ownership before calling this Dispose.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CContainerWriterInventoryInherit : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument; subclasses read and clear it during their own disposal.
  /// </summary>
  protected bool swigCMemOwn;

  public CContainerWriterInventoryInherit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns C++ this pointer of wrapped object
  /// </summary>
  /// <param name="obj"></param>
  /// <returns></returns>
  public static HandleRef getCPtr(CContainerWriterInventoryInherit obj) {
    // A null wrapper maps to a zero handle so it can still be passed to native calls.
    if (obj != null) {
      return obj.swigCPtr;
    }
    return new HandleRef(obj, IntPtr.Zero);
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose() suppresses finalization.
  /// </summary>
  ~CContainerWriterInventoryInherit() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Reached only while the wrapper still owns memory with a live handle; the flag is cleared
        // before the throw, so a later call, including the finalizer, skips straight to zeroing
        // the handle.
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
    // Asks the native layer for this object's CObject interface pointer, which Upcast in the
    // derived class wraps.
    IntPtr tmp_this_ptr = ModulePINVOKE.CContainerWriterInventoryInherit_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new HandleRef(this, tmp_this_ptr);
  }

  public static SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t__TComponent CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CContainerWriterInventoryInherit_CreateInstance(type);
    // Wrapped with ownership off, as in GetFactories and GetFactory, so disposing the result never
    // deletes the native instance; a zero pointer gives null.
    SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t__TComponent ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t__TComponent(cPtr, false);
    // Native calls record exceptions instead of throwing across the boundary; this check rethrows
    // them here, and each method below repeats it.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CContainerWriterInventoryInherit_GetFactories();
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CContainerWriterInventoryInherit_GetFactory(type);
    SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    // A null list is passed as a zero handle through CFourList.getCPtr.
    ModulePINVOKE.CContainerWriterInventoryInherit_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t factory) {
    ModulePINVOKE.CContainerWriterInventoryInherit_RemoveFactory(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CContainerWriter_t.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CContainerWriterInventoryInherit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CContainerWriterInventoryInherit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CContainerWriterInventoryInherit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CContainerWriterInventoryInherit_ToString(swigCPtr);
    // The returned string owns the native object it wraps; a zero pointer gives null.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CContainerWriterInventoryInherit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CContainerWriterInventoryInherit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CContainerWriterInventoryInherit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
