/*
 * Wraps a native video fan-in converter component factory object behind a handle that can be
 * disposed. Each method forwards to a ModulePINVOKE entry point and rethrows any exception the
 * native side left pending. The type, hash, text and reference count calls all read through the
 * same wrapped pointer, so they must come before Dispose zeroes it.
 */
namespace Obratia.Dib
{
  using System;
  using System.Runtime.InteropServices;

  public class CVideoFanInConverterComponentFactory : CObject, IDisposable {
    /// <summary>
    /// Native pointer, paired with this wrapper to keep the wrapper reachable during calls; it is
    /// zero after disposal.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Ownership flag taken from the constructor; when it is true, Dispose throws instead of
    /// clearing the handle.
    /// </summary>
    protected bool swigCMemOwn;

    public CVideoFanInConverterComponentFactory(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CVideoFanInConverterComponentFactory obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~CVideoFanInConverterComponentFactory() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Locked so the finalizer and Dispose cannot race. An owned handle makes the first call clear
    /// ownership and throw; an unowned handle is just zeroed.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            throw new MethodAccessException("C++ destructor does not have public access");
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef CObject.GetInterfaceCPtr() {
      return new HandleRef(this, ModulePINVOKE.CVideoFanInConverterComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    }

    public uint GetCObjectType() {
      uint ret = ModulePINVOKE.CVideoFanInConverterComponentFactory_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool IsType(uint type) {
      bool ret = ModulePINVOKE.CVideoFanInConverterComponentFactory_IsType(swigCPtr, type);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual int GetHashCode() {
      int ret = ModulePINVOKE.CVideoFanInConverterComponentFactory_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual CString ToString() {
      IntPtr cPtr = ModulePINVOKE.CVideoFanInConverterComponentFactory_ToString(swigCPtr);
      // The returned string wrapper owns its native text, unlike the factory wrappers; a zero
      // pointer gives null.
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Acquire and Release change the native reference count, which GetReferences reports; Dispose
    /// here never calls Release.
    /// </summary>
    public void Acquire() {
      ModulePINVOKE.CVideoFanInConverterComponentFactory_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Release() {
      ModulePINVOKE.CVideoFanInConverterComponentFactory_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetReferences() {
      int ret = ModulePINVOKE.CVideoFanInConverterComponentFactory_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
