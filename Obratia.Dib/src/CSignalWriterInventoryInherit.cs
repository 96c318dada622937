/*
 * Base wrapper over the native writer inventory. It implements CObject and IDisposable and holds
 * the native handle and the ownership flag that subclasses share. It also exposes the native
 * object's type, hash, string and reference-count calls. Its static members take no instance
 * handle: they look up a factory by type, list the factories, create an instance, remove a factory
 * or restrict access with a CFourList. Factory and list results are wrapped without ownership, and
 * every call rethrows an exception left pending by the native side.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSignalWriterInventoryInherit : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor and read by Dispose here and in subclasses; true means this wrapper is
  /// responsible for the native object.
  /// </summary>
  protected bool swigCMemOwn;

  public CSignalWriterInventoryInherit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSignalWriterInventoryInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer takes the same path with disposing false.
  /// </summary>
  ~CSignalWriterInventoryInherit() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize runs only after Dispose(true) returns, so if that call throws, the finalizer
  /// stays registered.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// When the wrapper owns the native object, the flag is cleared and MethodAccessException is
  /// thrown, because no native delete is called from here. The handle stays set in that case, and a
  /// later call finds the flag false and only zeroes it. A non-owning wrapper just has its handle
  /// zeroed.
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

  /// <summary>
  /// Explicit CObject member, hidden from editor listings. It turns the raw handle into the native
  /// CObject interface pointer, wrapped with this as the keeping object, and the Upcast methods of
  /// the other wrappers call it through CObject.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CSignalWriterInventoryInherit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Takes only the type code; a zero pointer gives null, and the wrapper does not own the
  /// component.
  /// </summary>
  public static SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t__TComponent CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CSignalWriterInventoryInherit_CreateInstance(type);
    SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t__TComponent ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t__TComponent(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning wrapper over the native factory list; null if the native side returns zero.
  /// </summary>
  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CSignalWriterInventoryInherit_GetFactories();
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a factory by uint type; a zero pointer gives null.
  /// </summary>
  public static SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CSignalWriterInventoryInherit_GetFactory(type);
    SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null accessList reaches the native call as a zero handle through CFourList.getCPtr.
  /// </summary>
  public static void RestrictAccess(CFourList accessList) {
    ModulePINVOKE.CSignalWriterInventoryInherit_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The factory wrapper's handle is passed as is; the managed wrapper itself is not changed.
  /// </summary>
  public static void RemoveFactory(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t factory) {
    ModulePINVOKE.CSignalWriterInventoryInherit_RemoveFactory(SWIGTYPE_p_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSignalWriter_t.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSignalWriterInventoryInherit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSignalWriterInventoryInherit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode. Calls made through an
  /// object reference, such as from Dictionary, use the managed default instead of this native
  /// hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSignalWriterInventoryInherit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString and returns an owning CString, so formatting through an object
  /// reference does not reach it.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSignalWriterInventoryInherit_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native object's reference count; the other
  /// wrappers' Upcast calls Acquire before taking ownership of the same native object.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSignalWriterInventoryInherit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSignalWriterInventoryInherit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSignalWriterInventoryInherit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
