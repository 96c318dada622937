/*
 * Wraps a native add-in board inventory object for .NET callers. Each member forwards to a
 * ModulePINVOKE entry point with the held native pointer, then rethrows any exception the native
 * side left pending. Static members reach factory lookup, component creation, factory removal and
 * access restriction without an instance. Instance members cover type checks, hashing, text form
 * and native reference counting. Dispose only clears the pointer when the wrapper does not own the
 * native object; when it does own it, Dispose throws.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAddInBoardInventoryInherit : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this wrapper. HandleRef keeps the wrapper reachable while a native call
  /// uses it, and a zero handle marks a disposed or empty wrapper.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for the native object; Dispose reads and clears it.
  /// </summary>
  protected bool swigCMemOwn;

  public CAddInBoardInventoryInherit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so callers can pass null through to native calls
  /// without their own check.
  /// </summary>
  public static HandleRef getCPtr(CAddInBoardInventoryInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAddInBoardInventoryInherit() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock makes concurrent Dispose calls see one handle state. An owning wrapper clears its
  /// flag and throws MethodAccessException before the handle is zeroed. A second call then finds
  /// the flag false and only zeroes the handle. A non-owning wrapper just drops the pointer.
  /// </summary>
  virtual protected void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor listings. It converts the raw held pointer to the native CObject interface
  /// pointer, which Upcast methods such as CAddress.Upcast use to rewrap the same object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAddInBoardInventoryInherit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The component wrapper is built with ownership false, and a zero pointer becomes null. The
  /// pending-exception check runs after the wrapper is built, so a native failure discards that
  /// wrapper and throws instead.
  /// </summary>
  public new static SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t__TComponent CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAddInBoardInventoryInherit_CreateInstance(type);
    SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t__TComponent ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t__TComponent(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CAddInBoardInventoryInherit_GetFactories();
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the factory for a type id, giving null on a zero pointer. The returned wrapper is
  /// non-owning.
  /// </summary>
  public new static SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAddInBoardInventoryInherit_GetFactory(type);
    SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null list reaches the native call as a zero pointer through CFourList.getCPtr.
  /// </summary>
  public new static void RestrictAccess(CFourList accessList) {
    ModulePINVOKE.CAddInBoardInventoryInherit_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new static void RemoveFactory(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t factory) {
    ModulePINVOKE.CAddInBoardInventoryInherit_RemoveFactory(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAddInBoard_t.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAddInBoardInventoryInherit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAddInBoardInventoryInherit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is declared new rather than override. Code that holds the instance as object, such as a
  /// Dictionary key, still gets System.Object's hash and not this native value.
  /// </summary>
  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAddInBoardInventoryInherit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string wrapper owns its native string (ownership true), AutoUpcast may replace it, and a
  /// zero pointer yields null. Calls through object.ToString() do not reach this method.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAddInBoardInventoryInherit_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
		CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences all forward to the native reference count of the wrapped
  /// object.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAddInBoardInventoryInherit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAddInBoardInventoryInherit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAddInBoardInventoryInherit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
