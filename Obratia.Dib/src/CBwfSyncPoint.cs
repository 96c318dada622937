/*
 * Wraps a native sync point record, read through ModulePINVOKE, with a HandleRef to the native
 * object plus an ownership flag that decides whether Dispose deletes it. Instances come from
 * Create over an XML element, from the parameterless constructor, from Upcast, or from
 * CBwfSyncPointArray.Get. Text fields come back as owning CString wrappers or null, and time and
 * duration as unsigned 64-bit values. Each native call is followed by a check that rethrows a
 * pending native exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CBwfSyncPoint : CObject, IDisposable {
  /// <summary>
  /// Zeroed on disposal; calls made afterwards pass a null native pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps without validation; CBwfSyncPointArray.Get uses this with ownership true for each
  /// element it hands out.
  /// </summary>
  public CBwfSyncPoint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CBwfSyncPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CBwfSyncPoint() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // The handle check makes Dispose idempotent: only the first call that sees a nonzero handle
      // can delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native delete so that no later pass can delete again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBwfSyncPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject. GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CBwfSyncPoint_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

public static void AutoUpcast(ref CBwfSyncPoint dibObject) {
}

public static CBwfSyncPoint Upcast(CObject dibObject) {
  if (dibObject == null)
    return null;
  dibObject.Acquire();
  // The source keeps its own pointer; the result is a separate owning wrapper, so both need
  // disposing.
  CBwfSyncPoint ret = new CBwfSyncPoint(dibObject.GetInterfaceCPtr().Handle, true);
  AutoUpcast(ref ret);
  return ret;
}

public Object DebugProperties {
  get { return Module.DebugProperties.Create(this); }
}


  public static CBwfSyncPoint Create(CXmlElement element) {
    IntPtr cPtr = ModulePINVOKE.CBwfSyncPoint_Create(CXmlElement.getCPtr(element));
    // Null when native returns a zero pointer; the pending check still follows.
    CBwfSyncPoint ret = (cPtr == IntPtr.Zero) ? null : new CBwfSyncPoint(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CBwfSyncPoint() : this(ModulePINVOKE.new_CBwfSyncPoint(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetSyncPointType() {
    IntPtr cPtr = ModulePINVOKE.CBwfSyncPoint_GetSyncPointType(swigCPtr);
    // Each string getter returns null for a zero pointer and otherwise a new owning CString.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetSyncPointFunction() {
    IntPtr cPtr = ModulePINVOKE.CBwfSyncPoint_GetSyncPointFunction(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetComment() {
    IntPtr cPtr = ModulePINVOKE.CBwfSyncPoint_GetComment(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public UInt64 GetTime() {
    // Plain value copy, with no wrapper to dispose.
    UInt64 ret = ModulePINVOKE.CBwfSyncPoint_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public UInt64 GetDuration() {
    UInt64 ret = ModulePINVOKE.CBwfSyncPoint_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CBwfSyncPoint_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    // The type code is tested on the native side; no managed type check is made.
    bool ret = ModulePINVOKE.CBwfSyncPoint_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CBwfSyncPoint_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CBwfSyncPoint_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only a native reference call; nothing here ties it to Dispose.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CBwfSyncPoint_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CBwfSyncPoint_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CBwfSyncPoint_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
