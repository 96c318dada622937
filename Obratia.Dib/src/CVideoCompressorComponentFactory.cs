/*
 * Exposes a native factory for video compressors as a CObject, forwarding type queries, hash code,
 * text form and reference counting to ModulePINVOKE. The ownership flag decides disposal: a
 * non-owning wrapper only drops its pointer, while an owning one makes Dispose throw
 * MethodAccessException instead of deleting anything. The finalizer goes through the same
 * Dispose(false) path.
 */
namespace Obratia.Dib {

public class CVideoCompressorComponentFactory : CObject, global::System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor and cleared on the first disposal attempt, so only the first Dispose of
  /// an owning wrapper throws.
  /// </summary>
  protected bool swigCMemOwn;

  public CVideoCompressorComponentFactory(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CVideoCompressorComponentFactory obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
  ~CVideoCompressorComponentFactory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The exception is thrown before the handle is reset, so after a throw swigCPtr still holds the
  /// native pointer. A second Dispose finds ownership false and only zeroes it.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// This explicit interface implementation is hidden from IntelliSense. It passes the raw handle
  /// so native code can return this factory's CObject interface pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CVideoCompressorComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVideoCompressorComponentFactory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoCompressorComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// virtual without override hides object.GetHashCode, so hashing through an object reference
  /// ignores this native value.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVideoCompressorComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.ToString and returns an owning CString, or null when native code returns a zero
  /// pointer.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CVideoCompressorComponentFactory_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences go to the native object directly and leave swigCMemOwn
  /// alone, so they never change how Dispose behaves.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CVideoCompressorComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CVideoCompressorComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CVideoCompressorComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
