/*
 * Wraps a native crypto service object, built either by the default constructor or around an
 * existing pointer, with the same ownership, disposal and CObject reference-counting scheme as the
 * other wrappers. Initialize and GetProvider report their outcome as owned Result objects, and
 * GetProvider fills a provider handle passed by pointer. Every call rethrows any exception that
 * native code left pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CCryptoService : CObject, global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer and ownership flag without validation. A zero pointer gives a wrapper whose
  /// calls send null to native code.
  /// </summary>
  public CCryptoService(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CCryptoService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCryptoService() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Ownership is cleared before the delete and the handle is zeroed, so Dispose and the finalizer
  /// free the native object at most once. The lock serialises concurrent calls.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CCryptoService(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef global::Obratia.Dib.CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CCryptoService_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CCryptoService dibObject)
  {
  }

  /// <summary>
  /// Acquire runs before the owning wrapper is created, so the new wrapper has a native reference
  /// of its own. A null input gives null.
  /// </summary>
  public static CCryptoService Upcast(CObject dibObject)
  {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CCryptoService derived = new CCryptoService(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Members carry explicit values that are not consecutive or in order, so conversion to or from
  /// int must use these values, not the member's position.
  /// </summary>
  public enum PaddingMode {
    NoPadding = 0,
    ZeroPadding = 2,
    PKCS1 = 10,
    PKCS5 = 6,
    PKCS7 = 7
  }
  public CCryptoService() : this(ModulePINVOKE.new_CCryptoService(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null provider wrapper reaches native code as a zero pointer. The outcome comes back in the
  /// owned Result, so callers must inspect it rather than rely on an exception.
  /// </summary>
  public Result GetProvider(SWIGTYPE_p_HCRYPTPROV provider) {
    Result ret = new Result(ModulePINVOKE.CCryptoService_GetProvider(swigCPtr, SWIGTYPE_p_HCRYPTPROV.getCPtr(provider)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native outcome is returned in an owned Result. An exception is thrown only when native
  /// code left one pending.
  /// </summary>
  public Result Initialize() {
    Result ret = new Result(ModulePINVOKE.CCryptoService_Initialize(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CCryptoService_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CCryptoService_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CCryptoService_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning CString, or null on a zero pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CCryptoService_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release adjust the native reference count separately from Dispose. GetReferences
  /// reads the current count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CCryptoService_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CCryptoService_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CCryptoService_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
