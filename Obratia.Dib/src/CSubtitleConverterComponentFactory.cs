/*
 * Wraps a native converter component factory behind the same pointer-and-ownership pattern as the
 * other wrappers. It offers identity, type and reference-count queries through ModulePINVOKE, each
 * followed by a pending-exception check. No constructor here creates a native factory, so
 * instances come only from an existing pointer.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CSubtitleConverterComponentFactory : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing factory pointer; cMemoryOwn decides which branch Dispose takes.
  /// </summary>
  public CSubtitleConverterComponentFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleConverterComponentFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSubtitleConverterComponentFactory() {
    Dispose(false);
  }

  public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// For an owning wrapper, Dispose clears the flag and throws MethodAccessException without
  /// deleting or resetting the handle. A second call then finds the flag false and resets the
  /// handle.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    lock(this)
    {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        // Reached only for a non-owning wrapper, or on a later call after the owning branch has
        // thrown.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for the factory's CObject interface pointer and roots the result to
    // this wrapper.
    return new HandleRef(this, ModulePINVOKE.CSubtitleConverterComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSubtitleConverterComponentFactory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleConverterComponentFactory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSubtitleConverterComponentFactory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterComponentFactory_ToString(swigCPtr);
    // The CString owns its native string, and is null for a zero pointer.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences use the native reference count, not the swigCMemOwn flag.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSubtitleConverterComponentFactory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSubtitleConverterComponentFactory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSubtitleConverterComponentFactory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
