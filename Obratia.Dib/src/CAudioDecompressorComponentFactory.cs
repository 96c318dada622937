/*
 * Wraps a native audio decompressor component factory behind the CObject interface. Type checks,
 * hashing, string conversion and reference counting are forwarded to native code through a
 * HandleRef. Wrappers handed out by CAudioDecompressorInventory.GetFactory are non-owning. An
 * owning wrapper cannot free its native factory from managed code, and its Dispose throws instead.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioDecompressorComponentFactory : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor; when true, Dispose throws MethodAccessException rather than freeing
  /// the native factory.
  /// </summary>
  protected bool swigCMemOwn;

  public CAudioDecompressorComponentFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioDecompressorComponentFactory obj) {
    // Used when a factory is passed to native calls such as RemoveFactory; null maps to a zero
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAudioDecompressorComponentFactory() {
    // The finalizer runs the same path with disposing false; the flag is not otherwise read here.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops the finalizer and an explicit Dispose from clearing the handle concurrently;
    // after the first clear, later calls do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared first, so a Dispose repeated after this throw only zeroes the
          // handle.
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Returns the CObject interface pointer from native code, tied to this wrapper for the
    // duration of the call.
    return new HandleRef(this, ModulePINVOKE.CAudioDecompressorComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAudioDecompressorComponentFactory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioDecompressorComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAudioDecompressorComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAudioDecompressorComponentFactory_ToString(swigCPtr);
    // Owning wrapper for the returned native string; null if native code returns none.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CAudioDecompressorComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    // Release counters Acquire on the native reference count; GetReferences reports the current
    // count.
    ModulePINVOKE.CAudioDecompressorComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAudioDecompressorComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
