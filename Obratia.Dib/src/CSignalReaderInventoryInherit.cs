/*
 * Base wrapper for the signal-reader inventory. It implements CObject and IDisposable and holds
 * the native handle together with the ownership flag that derived wrappers share. Its static
 * methods call the native component registry directly: creating an instance by type, listing or
 * looking up factories, removing a factory, and restricting access with a CFourList. Instance
 * methods pass the handle through for type checks, hashing, string conversion, and the Acquire,
 * Release and GetReferences calls.
 */
namespace Obratia.Dib {
 using System;
 using System.ComponentModel;
 using System.Runtime.InteropServices;

public class CSignalReaderInventoryInherit : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so derived wrappers can clear it before their own native delete; it records whether
  /// this wrapper is responsible for freeing the native object.
  /// </summary>
  protected bool swigCMemOwn;

  public CSignalReaderInventoryInherit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSignalReaderInventoryInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSignalReaderInventoryInherit() {
    // The finalizer passes false, but Dispose here does not otherwise use the disposing argument.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit Dispose keeps the finalizer from running the same
    // cleanup again.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        // This is reached only when the wrapper does not own the object; zeroing the handle makes
        // later Dispose calls do nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit interface implementation hidden from editor completion. The interface pointer is
  /// computed natively from the raw handle and is reachable only through a CObject reference, as
  /// the Upcast methods use it.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CSignalReaderInventoryInherit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t__TComponent CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CSignalReaderInventoryInherit_CreateInstance(type);
    // Returns an opaque pointer wrapper, or null only when native code returns a zero pointer.
    SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t__TComponent ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t__TComponent(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CSignalReaderInventoryInherit_GetFactories();
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CSignalReaderInventoryInherit_GetFactory(type);
    SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    ModulePINVOKE.CSignalReaderInventoryInherit_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void RemoveFactory(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t factory) {
    ModulePINVOKE.CSignalReaderInventoryInherit_RemoveFactory(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalReader_t.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSignalReaderInventoryInherit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  virtual public bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSignalReaderInventoryInherit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode; code holding the
  /// instance as object, such as a Dictionary key, gets the default hash instead of the native one.
  /// </summary>
  virtual public int GetHashCode() {
    int ret = ModulePINVOKE.CSignalReaderInventoryInherit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a CString that owns its native string, or null for a zero pointer. Because it hides
  /// rather than overrides object.ToString, formatting and interpolation use the default object
  /// version.
  /// </summary>
  virtual public CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSignalReaderInventoryInherit_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release go straight to native code with no managed counting, so callers must keep
  /// them balanced; the Upcast methods call Acquire before building an owning wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSignalReaderInventoryInherit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSignalReaderInventoryInherit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSignalReaderInventoryInherit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
