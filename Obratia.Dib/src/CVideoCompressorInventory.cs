/*
 * Wraps a native video-compressor inventory through ModulePINVOKE calls. Static members work on
 * the native registry of compressor factories: they create a compressor by type, list or look up
 * factories, restrict access, and remove a factory. Instance members forward to the native object
 * held in swigCPtr for type checks, hashing, string form and reference counting. After each native
 * call, any pending native exception is rethrown before a result is returned.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CVideoCompressorInventory : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable while a native
  /// call using it runs. Zeroed on Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Tells Dispose whether this wrapper is responsible for the native object's lifetime.
  /// </summary>
  protected bool swigCMemOwn;

  public CVideoCompressorInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoCompressorInventory obj) {
    // A null wrapper becomes a zero handle, so callers can pass null through to native code
    // without their own check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CVideoCompressorInventory() {
    // Finalizer path; Dispose(bool) does not branch on the disposing flag.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Reached only if Dispose(true) returns without throwing.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises an explicit Dispose with the finalizer or another thread.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the throw, so a second Dispose takes the non-owning path
          // and only zeroes the handle.
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        // Non-owning wrappers just drop the pointer and leave the native object alone.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Explicit CObject member: asks native code for the pointer as a CObject and pairs it with
    // this wrapper.
    return new HandleRef(this, ModulePINVOKE.CVideoCompressorInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static CVideoCompressor CreateInstance(uint type) {
    global::System.IntPtr cPtr = ModulePINVOKE.CVideoCompressorInventory_CreateInstance(type);
    // The new compressor wrapper owns its native memory (true), unlike the factory wrappers below;
    // a zero pointer gives null.
    CVideoCompressor ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoCompressor(cPtr, true);
    // Passed by ref so AutoUpcast can replace the wrapper it was given.
    CVideoCompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoCompressor_t_t GetFactories() {
    global::System.IntPtr cPtr = ModulePINVOKE.CVideoCompressorInventory_GetFactories();
    // Owner flag is false, so disposing this wrapper leaves the native list in place.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoCompressor_t_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoCompressor_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CVideoCompressorComponentFactory GetFactory(uint type) {
    global::System.IntPtr cPtr = ModulePINVOKE.CVideoCompressorInventory_GetFactory(type);
    // Not owned either; a zero pointer from native code yields null.
    CVideoCompressorComponentFactory ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoCompressorComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    // A null accessList reaches native code as a zero handle via getCPtr.
    ModulePINVOKE.CVideoCompressorInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(CVideoCompressorComponentFactory factory) {
    ModulePINVOKE.CVideoCompressorInventory_RemoveFactory(CVideoCompressorComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVideoCompressorInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoCompressorInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides Object.GetHashCode; calls made through an
  /// object reference still use the managed hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVideoCompressorInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Likewise hides Object.ToString and returns a CString, which the caller owns (true).
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CVideoCompressorInventory_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // A native failure surfaces as a managed throw through the pending-exception check below.
    ModulePINVOKE.CVideoCompressorInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CVideoCompressorInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CVideoCompressorInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
