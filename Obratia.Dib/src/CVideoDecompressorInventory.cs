/*
 * Wraps a native video-decompressor inventory behind a .NET class. Most members are static and
 * reach a global registry of decompressor factories, while the instance members act on one native
 * object through the stored handle. Each call goes through ModulePINVOKE, then checks for an
 * exception left pending by the native side and rethrows it in .NET. Returned pointers are wrapped
 * with ownership set per call, and a zero pointer becomes null.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CVideoDecompressorInventory : CObject, IDisposable {
  /// <summary>
  /// Kept in a HandleRef so this wrapper stays reachable while a native call using it runs. Dispose
  /// resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper, not the native side, is responsible for the object's lifetime.
  /// </summary>
  protected bool swigCMemOwn;

  public CVideoDecompressorInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null through to native functions.
  /// </summary>
  public static HandleRef getCPtr(CVideoDecompressorInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CVideoDecompressorInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle marks the object as already released, so repeated Dispose calls do nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before throwing, so a later Dispose skips the throw and reaches
          // the handle reset.
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // The native side returns the pointer for the CObject view of this object, which is wrapped
    // separately from swigCPtr.
    return new HandleRef(this, ModulePINVOKE.CVideoDecompressorInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static CVideoDecompressor CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorInventory_CreateInstance(type);
    // The created decompressor is wrapped with ownership true, so its wrapper answers for
    // releasing it.
    CVideoDecompressor ret = (cPtr == IntPtr.Zero) ? null : new CVideoDecompressor(cPtr, true);
    CVideoDecompressor.AutoUpcast(ref ret);
    // The pending-exception check runs after the wrapper is built, so a native error surfaces as a
    // .NET exception rather than a bad return value.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoDecompressor_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorInventory_GetFactories();
    // Ownership is false: the list stays with the native registry, and disposing this wrapper does
    // not free it.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoDecompressor_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoDecompressor_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CVideoDecompressorComponentFactory GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorInventory_GetFactory(type);
    // A type with no registered factory yields a zero pointer and so a null return. The factory
    // itself remains owned natively.
    CVideoDecompressorComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CVideoDecompressorComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    // A null list reaches the native side as a zero pointer through getCPtr.
    ModulePINVOKE.CVideoDecompressorInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(CVideoDecompressorComponentFactory factory) {
    ModulePINVOKE.CVideoDecompressorInventory_RemoveFactory(CVideoDecompressorComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVideoDecompressorInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoDecompressorInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVideoDecompressorInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorInventory_ToString(swigCPtr);
    // The native string is returned owned by the new CString wrapper.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release act on the same native object as swigCPtr, and GetReferences reads a count
  /// back from it.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CVideoDecompressorInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CVideoDecompressorInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CVideoDecompressorInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
