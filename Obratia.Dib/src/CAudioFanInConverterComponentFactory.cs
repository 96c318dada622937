/*
 * Wraps a native factory for fan-in converters, exposing only its CObject identity and
 * reference-count calls. The wrapper cannot delete the native factory: an owning instance throws
 * from Dispose instead. Instances returned by CAudioFanInConverterInventory.GetFactory are built
 * without ownership, so disposing them only forgets the pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioFanInConverterComponentFactory : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose throws; it is cleared just before the throw, so a later Dispose on the same
  /// wrapper does not throw again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Pass false for cMemoryOwn unless a MethodAccessException from Dispose is intended.
  /// </summary>
  public CAudioFanInConverterComponentFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioFanInConverterComponentFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAudioFanInConverterComponentFactory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The throw leaves swigCPtr set, because the line that zeroes it is skipped.
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Used by the Upcast methods of other wrappers to view this factory through its CObject
    // interface.
    return new HandleRef(this, ModulePINVOKE.CAudioFanInConverterComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAudioFanInConverterComponentFactory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioFanInConverterComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides rather than overrides object.GetHashCode, so only calls through this type reach the
  /// native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAudioFanInConverterComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioFanInConverterComponentFactory_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward to the native reference count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAudioFanInConverterComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAudioFanInConverterComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAudioFanInConverterComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
