/*
 * Exposes a native history record to .NET: it can be built from an XML element or empty, and it
 * reports original and parent file names and a parent identifier as CString wrappers. Each method
 * forwards the stored handle to its ModulePINVOKE entry point, checks whether the native call left
 * an exception pending and throws it if so, and only then returns the result. Disposal, explicit
 * or through the finalizer, deletes the native object once if this wrapper owns it and afterwards
 * leaves a zero handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CBwfHistory : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CBwfHistory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The wrapper itself is the HandleRef owner, which keeps it from being collected while a
    // native call holds the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CBwfHistory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CBwfHistory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the wrapper serializes concurrent Dispose calls. Clearing swigCMemOwn before
    // delete_CBwfHistory makes any later pass skip the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBwfHistory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Passes the raw handle rather than the HandleRef and wraps the returned interface pointer
    // with this wrapper as its owner.
    return new HandleRef(this, ModulePINVOKE.CBwfHistory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CBwfHistory dibObject) {
  }

  public static CBwfHistory Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Upcast returns null for a null source; otherwise it acquires the source before handing its
    // interface pointer to a new owning CBwfHistory.
    dibObject.Acquire();
    CBwfHistory castObject = new CBwfHistory(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref castObject);
    return castObject;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
    public static CBwfHistory Create(CXmlElement element) {
      IntPtr cPtr = ModulePINVOKE.CBwfHistory_Create(CXmlElement.getCPtr(element));
      // When the native factory returns a zero pointer, null is returned, but a pending exception
      // still takes precedence over that null.
      CBwfHistory ret = (cPtr == IntPtr.Zero) ? null : new CBwfHistory(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  /// <summary>
  /// Chains to the pointer constructor with ownership set, so the object created by new_CBwfHistory
  /// is deleted on Dispose.
  /// </summary>
  public CBwfHistory() : this(ModulePINVOKE.new_CBwfHistory(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

    public CString GetOriginalFilename() {
      IntPtr cPtr = ModulePINVOKE.CBwfHistory_GetOriginalFilename(swigCPtr);
      // Null stands for a zero native pointer; a returned CString owns its native string and
      // should be disposed by the caller.
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString GetParentFilename() {
      IntPtr cPtr = ModulePINVOKE.CBwfHistory_GetParentFilename(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString GetParenUid() {
      IntPtr cPtr = ModulePINVOKE.CBwfHistory_GetParenUid(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetCObjectType() {
      uint ret = ModulePINVOKE.CBwfHistory_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CBwfHistory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    public virtual int GetHashCode() {
      int ret = ModulePINVOKE.CBwfHistory_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual CString ToString() {
      IntPtr cPtr = ModulePINVOKE.CBwfHistory_ToString(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Acquire() {
      ModulePINVOKE.CBwfHistory_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Release() {
      ModulePINVOKE.CBwfHistory_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetReferences() {
      int ret = ModulePINVOKE.CBwfHistory_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

}

}
