/*
 * Exposes a native registry of audio converter factories to managed code. Static methods create
 * converters by type id, list or fetch factories, restrict access and remove factories, all by
 * calling native entry points. Instance methods wrap a native pointer in a HandleRef and forward
 * type, hash, string and reference-count queries to it. After every native call, any exception
 * recorded during that call is retrieved and thrown here, so failures never come back as return
 * values. Each returned object is wrapped as an owner or a non-owner depending on the call, and
 * that choice decides what its Dispose does.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioConverterInventory : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; the HandleRef keeps the wrapper from being collected
  /// while a native call is still using the pointer. It becomes a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for the native object's lifetime; Dispose reads and
  /// clears it.
  /// </summary>
  protected bool swigCMemOwn;

  public CAudioConverterInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioConverterInventory obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // managed side dereferencing null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAudioConverterInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Reached only when Dispose(true) returns normally, which keeps the finalizer from running the
    // same path a second time.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes an explicit Dispose with the finalizer or another thread, so the handle
    // is cleared at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // There is no native delete for an owning wrapper here; it throws MethodAccessException
        // instead of freeing, and the handle stays set.
        if (swigCMemOwn) {
          // Ownership is cleared before the throw, so a second Dispose finds the flag false and
          // only zeroes the handle.
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Hidden from editors; it asks native code for this object's CObject interface pointer rather
    // than returning swigCPtr directly.
    return new HandleRef(this, ModulePINVOKE.CAudioConverterInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static CAudioConverter CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAudioConverterInventory_CreateInstance(type);
    // Created converters are wrapped as owners; a zero pointer yields null rather than a wrapper
    // around nothing.
    CAudioConverter ret = (cPtr == IntPtr.Zero) ? null : new CAudioConverter(cPtr, true);
    CAudioConverter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioConverter_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CAudioConverterInventory_GetFactories();
    // Wrapped with ownership false, unlike CreateInstance, so the caller does not take over the
    // native list.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioConverter_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioConverter_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CAudioConverterComponentFactory GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAudioConverterInventory_GetFactory(type);
    // Non-owning wrapper; null when native code returns no factory for the given type.
    CAudioConverterComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CAudioConverterComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    // A null accessList reaches native code as a zero pointer through getCPtr.
    ModulePINVOKE.CAudioConverterInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(CAudioConverterComponentFactory factory) {
    // The managed factory wrapper passed in is not disposed or changed by this call.
    ModulePINVOKE.CAudioConverterInventory_RemoveFactory(CAudioConverterComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAudioConverterInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioConverterInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAudioConverterInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAudioConverterInventory_ToString(swigCPtr);
    // The returned string is wrapped as owned by the caller; null when native code returns none.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Acquire, Release and GetReferences act on the native object's reference count and leave
    // swigCMemOwn untouched.
    ModulePINVOKE.CAudioConverterInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAudioConverterInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAudioConverterInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
