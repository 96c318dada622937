/*
 * Exposes a native collection of video fan-out compressor factories through static calls, along
 * with the same per-object members as the factory wrapper. CreateInstance builds a compressor for
 * a type code and gives ownership to the caller. GetFactories and GetFactory return objects the
 * native side keeps, wrapped without ownership. RemoveFactory and RestrictAccess pass a factory or
 * a CFourList to native code and return nothing. Each call goes through ModulePINVOKE and then
 * rethrows any exception the native side left pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CVideoFanOutCompressorInventory : CObject, global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CVideoFanOutCompressorInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoFanOutCompressorInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CVideoFanOutCompressorInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          {
            // Reached only by an owning wrapper. Clearing the flag first means a repeat Dispose
            // falls through to zeroing the handle.
            throw new global::System.MethodAccessException("C++ destructor does not have public access");
          }
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CVideoFanOutCompressorInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static CVideoFanOutCompressor CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CVideoFanOutCompressorInventory_CreateInstance(type);
    // Owning wrapper: disposing the returned compressor deletes the native object. A zero pointer
    // gives null, and ret is passed by ref to AutoUpcast, which may replace it.
    CVideoFanOutCompressor ret = (cPtr == IntPtr.Zero) ? null : new CVideoFanOutCompressor(cPtr, true);
    CVideoFanOutCompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanOutCompressor_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CVideoFanOutCompressorInventory_GetFactories();
    // Ownership false: the list stays with the native side, and disposing this wrapper only drops
    // the pointer.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanOutCompressor_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanOutCompressor_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CVideoFanOutCompressorComponentFactory GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CVideoFanOutCompressorInventory_GetFactory(type);
    // Because the factory is wrapped without ownership, its Dispose skips the throwing branch and
    // just zeroes the handle.
    CVideoFanOutCompressorComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CVideoFanOutCompressorComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    // A null list reaches native code as a zero pointer through getCPtr.
    ModulePINVOKE.CVideoFanOutCompressorInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(CVideoFanOutCompressorComponentFactory factory) {
    // Sends the factory's stored handle, or a zero pointer for null.
    ModulePINVOKE.CVideoFanOutCompressorInventory_RemoveFactory(CVideoFanOutCompressorComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    // From here on, members act on this instance's own handle, unlike the static registry calls
    // above.
    uint ret = ModulePINVOKE.CVideoFanOutCompressorInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoFanOutCompressorInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVideoFanOutCompressorInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CVideoFanOutCompressorInventory_ToString(swigCPtr);
    // The string wrapper owns its native object. A zero pointer yields null.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CVideoFanOutCompressorInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CVideoFanOutCompressorInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CVideoFanOutCompressorInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
