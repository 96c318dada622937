/*
 * Wraps a native timestamp object as a standalone CObject, keeping its handle and ownership flag
 * directly rather than through a base class. All accessors are read-only and forward to
 * ModulePINVOKE, rethrowing any pending SWIGPendingException, and values are fetched again on each
 * call. Acquire, Release and GetReferences forward to the native object's reference operations.
 * Upcast calls Acquire before wrapping another object's pointer with ownership. Disposal runs from
 * Dispose, which also suppresses the finalizer, or from the finalizer, and this wrapper deletes
 * its native object at most once.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CScte104Timestamp : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; cleared on the first disposal.
  /// </summary>
  protected bool swigCMemOwn;

  public CScte104Timestamp(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte104Timestamp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, and frees an owned native object with disposing set to
  /// false.
  /// </summary>
  ~CScte104Timestamp() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize after disposal keeps the finalizer from repeating the same work.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// An explicit interface member, reachable only through a CObject reference. It converts the raw
  /// handle to the CObject view and returns a new HandleRef on each call. After disposal it passes
  /// a zero handle on.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CScte104Timestamp_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// There is no base to call here. The lock, the early clearing of swigCMemOwn and the zeroed
  /// handle make repeated calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte104Timestamp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static void AutoUpcast (ref CScte104Timestamp dibObject) {
  }

  /// <summary>
  /// Returns null for null. Acquire is made before wrapping with ownership, because the new
  /// wrapper's Dispose deletes the native object. The type of dibObject is not checked.
  /// </summary>
  public static CScte104Timestamp Upcast (CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CScte104Timestamp returnObject = new CScte104Timestamp(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref returnObject);
    return returnObject;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The raw byte is returned as native code gives it; this class does not use it to choose among
  /// the other getters.
  /// </summary>
  public byte GetTimeType() {
    byte ret = ModulePINVOKE.CScte104Timestamp_GetTimeType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetUtcSeconds() {
    uint ret = ModulePINVOKE.CScte104Timestamp_GetUtcSeconds(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetUtcMicroseconds() {
    ushort ret = ModulePINVOKE.CScte104Timestamp_GetUtcMicroseconds(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetHours() {
    byte ret = ModulePINVOKE.CScte104Timestamp_GetHours(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetMinutes() {
    byte ret = ModulePINVOKE.CScte104Timestamp_GetMinutes(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSeconds() {
    byte ret = ModulePINVOKE.CScte104Timestamp_GetSeconds(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetFrames() {
    byte ret = ModulePINVOKE.CScte104Timestamp_GetFrames(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetGpiNumber() {
    byte ret = ModulePINVOKE.CScte104Timestamp_GetGpiNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetGpiEdge() {
    byte ret = ModulePINVOKE.CScte104Timestamp_GetGpiEdge(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CScte104Timestamp_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CScte104Timestamp_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides Object.GetHashCode. Calls through an object
  /// reference, such as those a Dictionary makes, use Object's version and not the native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CScte104Timestamp_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when native code gives a zero pointer; otherwise it returns a CString that owns
  /// the pointer. CString.AutoUpcast is called even when the result is null. Like GetHashCode, this
  /// method hides Object.ToString.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CScte104Timestamp_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarded directly; pairing each call with Release is left to the caller.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CScte104Timestamp_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CScte104Timestamp_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CScte104Timestamp_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates and owns a new native timestamp. The pending-exception check runs after the pointer is
  /// stored.
  /// </summary>
  public CScte104Timestamp() : this(ModulePINVOKE.new_CScte104Timestamp(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
