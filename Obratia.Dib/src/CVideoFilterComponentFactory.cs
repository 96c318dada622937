/*
 * Wraps a native video filter component factory as a reference-counted CObject. Each public member
 * passes swigCPtr to a ModulePINVOKE entry point and then rethrows any exception the native side
 * left pending. swigCMemOwn records whether this wrapper claims the native object. Wrappers come
 * from the pointer constructor; CVideoFilterInventory.GetFactory, for example, builds them with
 * ownership false.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class CVideoFilterComponentFactory : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CVideoFilterComponentFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// failing here.
  /// </summary>
  public static HandleRef getCPtr(CVideoFilterComponentFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CVideoFilterComponentFactory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// An owned handle cannot be freed from this class, so disposal throws. The ownership flag is
  /// cleared first, so a later call skips the throw and only zeroes the handle. A non-owned handle
  /// is simply zeroed and the native object is left alone.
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

  /// <summary>
  /// Returns the native object's CObject interface pointer, which can differ from swigCPtr;
  /// CVideoIndexer.Upcast builds new wrappers from a pointer like this.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CVideoFilterComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVideoFilterComponentFactory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoFilterComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVideoFilterComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string wrapper owns its native result, and a zero pointer yields null.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CVideoFilterComponentFactory_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CVideoFilterComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CVideoFilterComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CVideoFilterComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
