/*
 * Wraps a native factory for performance counters behind a managed handle, using the same handle
 * and ownership pattern as the counter wrapper. Nothing here creates a factory: instances come
 * only from the raw-pointer constructor, which CPerformanceCounterInventory.GetFactory calls with
 * ownership off. Each native call is followed by a SWIGPendingException check, which turns a
 * native error into a managed exception.
 */
namespace Obratia.Dib {
public class CPerformanceCounterComponentFactory : CObject, System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor; GetFactory passes false here.
  /// </summary>
  protected bool swigCMemOwn;

  public CPerformanceCounterComponentFactory(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CPerformanceCounterComponentFactory obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPerformanceCounterComponentFactory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock, and once the handle is zero, later calls do nothing. With ownership off, as
  /// for factories returned by GetFactory, it makes no native call and only clears the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    // Passes the raw pointer and wraps the returned interface pointer together with this object,
    // so the wrapper stays reachable while that handle is used.
    global::System.IntPtr cPtr = ModulePINVOKE.CPerformanceCounterComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CPerformanceCounterComponentFactory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPerformanceCounterComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CPerformanceCounterComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides Object.ToString rather than overriding it, so only
  /// CPerformanceCounterComponentFactory-typed calls reach this native version.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPerformanceCounterComponentFactory_ToString(swigCPtr);
    global::Obratia.Dib.CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.CString(cPtr, true);
    global::Obratia.Dib.CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native object without touching the handle or the ownership flag.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CPerformanceCounterComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CPerformanceCounterComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CPerformanceCounterComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
