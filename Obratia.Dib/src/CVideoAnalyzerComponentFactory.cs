/*
 * Exposes a native factory for video analyzers as a CObject, forwarding type queries, hash code,
 * text form and reference counting to ModulePINVOKE. Factories returned by
 * CVideoAnalyzerInventory.GetFactory do not own their native object, so disposing them only drops
 * the pointer. An owning instance cannot be deleted from .NET, because its Dispose throws
 * MethodAccessException instead.
 */
namespace Obratia.Dib {

public class CVideoAnalyzerComponentFactory : CObject, global::System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for the native object's lifetime. It is set by the
  /// constructor and cleared on the first disposal attempt.
  /// </summary>
  protected bool swigCMemOwn;

  public CVideoAnalyzerComponentFactory(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CVideoAnalyzerComponentFactory obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
  ~CVideoAnalyzerComponentFactory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// With ownership set, the flag is cleared and MethodAccessException is thrown before the handle
  /// is reset, so the pointer stays non-zero. A later Dispose finds ownership false and only zeroes
  /// the handle. Non-owning wrappers just zero the handle.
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
  /// This explicit interface implementation is hidden from IntelliSense. Native code turns this
  /// factory's raw pointer into its CObject interface pointer, which Upcast methods wrap.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CVideoAnalyzerComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVideoAnalyzerComponentFactory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoAnalyzerComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so this hides object.GetHashCode. Calls through an object
  /// reference, as in dictionary lookups, get the .NET default rather than this native value.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVideoAnalyzerComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Likewise hides object.ToString. It returns an owning CString, or null for a zero pointer.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CVideoAnalyzerComponentFactory_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences go straight to the native object and never touch
  /// swigCMemOwn, so they do not change what Dispose does.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CVideoAnalyzerComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CVideoAnalyzerComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CVideoAnalyzerComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
