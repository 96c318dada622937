/*
 * Gives managed code access to a native registry of audio decompressor factories. Static members
 * create decompressors by type id, list or fetch factories, restrict access with a CFourList and
 * remove factories. Each of them calls a native entry point and then throws any exception recorded
 * during that call. Instance members wrap a native pointer in a HandleRef and forward type, hash,
 * string and reference-count queries to it. CAudioDecompressorFilterInventory derives from this
 * class and clears the ownership flag before calling this Dispose, so the throwing branch applies
 * only to owning instances built directly on this class.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioDecompressorInventory : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this wrapper; it becomes a zero handle after disposal, and later Dispose
  /// calls then do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so the derived filter inventory can clear it before calling this Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer and ownership flag as given without any native call, so a zero cPtr
  /// produces a wrapper whose calls pass a null pointer.
  /// </summary>
  public CAudioDecompressorInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioDecompressorInventory obj) {
    // A null wrapper becomes a zero handle for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAudioDecompressorInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Skipped when Dispose(true) throws, in which case the finalizer still runs later.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes disposal between the finalizer and other callers.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // An owning wrapper throws MethodAccessException instead of freeing. The flag is cleared
          // first, so a retry only zeroes the handle.
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Hidden from editors; it returns the CObject interface pointer from native code instead of
    // swigCPtr.
    return new HandleRef(this, ModulePINVOKE.CAudioDecompressorInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static CAudioDecompressor CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAudioDecompressorInventory_CreateInstance(type);
    // Wrapped as owner; a zero pointer from native code yields null.
    CAudioDecompressor ret = (cPtr == IntPtr.Zero) ? null : new CAudioDecompressor(cPtr, true);
    CAudioDecompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioDecompressor_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CAudioDecompressorInventory_GetFactories();
    // Wrapped as non-owning, unlike CreateInstance, so the caller does not take over the native
    // list.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioDecompressor_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioDecompressor_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CAudioDecompressorComponentFactory GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAudioDecompressorInventory_GetFactory(type);
    // Non-owning wrapper, so disposing it does not throw; null when native code returns no factory
    // for the type.
    CAudioDecompressorComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CAudioDecompressorComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    // A null accessList is passed as a zero pointer.
    ModulePINVOKE.CAudioDecompressorInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(CAudioDecompressorComponentFactory factory) {
    // The managed factory wrapper passed in is neither disposed nor changed by this call.
    ModulePINVOKE.CAudioDecompressorInventory_RemoveFactory(CAudioDecompressorComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAudioDecompressorInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioDecompressorInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAudioDecompressorInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAudioDecompressorInventory_ToString(swigCPtr);
    // Owning wrapper for the returned native string; null when none is returned.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Acquire, Release and GetReferences work on the native reference count and do not affect
    // swigCMemOwn.
    ModulePINVOKE.CAudioDecompressorInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAudioDecompressorInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAudioDecompressorInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
