/*
 * Wraps a native byte queue behind a managed handle. Each method forwards to a ModulePINVOKE entry
 * point with the stored pointer, then rethrows any exception the native side left pending. Bytes
 * go in as a raw pointer plus a length or as a CByteArray. They come back out as new CByteArray
 * wrappers that own their native memory. The native queue is deleted only if this wrapper owns it,
 * on the first of Dispose or finalization. Upcast builds a CByteQueue view over any CObject.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CByteQueue : CObject, IDisposable {
  /// <summary>
  /// Holds the native pointer, paired with this wrapper so the wrapper stays reachable while a
  /// native call uses the pointer; it is reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native queue. It is cleared before the delete, so a
  /// second Dispose or the finalizer cannot delete the queue again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; pass cMemoryOwn as true only when nothing else will delete
  /// that object.
  /// </summary>
  public CByteQueue(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a zero pointer for a null
  /// argument.
  /// </summary>
  public static HandleRef getCPtr(CByteQueue obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CByteQueue() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on the instance, so an explicit Dispose and the finalizer cannot both reach
  /// the delete. The zero-handle check makes every call after the first do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CByteQueue(swigCPtr);
        }
        // The handle is zeroed even when the queue was not owned, so later calls pass a zero
        // pointer rather than a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// This explicit CObject member is hidden from editor completion. It asks the native side for the
  /// pointer to this object's CObject interface.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CByteQueue_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CByteQueue dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Acquire is called on the source before a second wrapper is made
  /// that owns the same native object.
  /// </summary>
  public static CByteQueue Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    dibObject.Acquire();
    CByteQueue ret = new CByteQueue(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);

    return ret;
  }

    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

  public CByteQueue() : this(ModulePINVOKE.new_CByteQueue(), true) {
    // Every native call is followed by this check. A failure recorded natively during the call is
    // turned into a managed exception here.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CByteQueue_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CByteQueue_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    ModulePINVOKE.CByteQueue_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hands the native queue length bytes starting at data; that memory must stay valid for the
  /// duration of the call.
  /// </summary>
  public void Enqueue(IntPtr data, int length) {
    ModulePINVOKE.CByteQueue_Enqueue__SWIG_0(swigCPtr, data, length);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Enqueue(CByteArray buffer) {
    ModulePINVOKE.CByteQueue_Enqueue__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Enqueue(CByteArray buffer, int length) {
    ModulePINVOKE.CByteQueue_Enqueue__SWIG_2(swigCPtr, CByteArray.getCPtr(buffer), length);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Requeue overloads take the same three argument shapes as Enqueue and reach separate native
  /// entry points.
  /// </summary>
  public void Requeue(IntPtr data, int length) {
    ModulePINVOKE.CByteQueue_Requeue__SWIG_0(swigCPtr, data, length);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Requeue(CByteArray buffer) {
    ModulePINVOKE.CByteQueue_Requeue__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Requeue(CByteArray buffer, int length) {
    ModulePINVOKE.CByteQueue_Requeue__SWIG_2(swigCPtr, CByteArray.getCPtr(buffer), length);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning CByteArray, or null when the native call returns a zero pointer. The
  /// wrapper is built before the pending-exception check, so the native array is held by a wrapper
  /// even if that check throws.
  /// </summary>
  public CByteArray Dequeue() {
    IntPtr cPtr = ModulePINVOKE.CByteQueue_Dequeue__SWIG_0(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray Dequeue(int length) {
    IntPtr cPtr = ModulePINVOKE.CByteQueue_Dequeue__SWIG_1(swigCPtr, length);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native Result and delivers the dequeued array through data. An eight-byte
  /// unmanaged slot receives the pointer the native call writes, which is room enough for a pointer
  /// on 32-bit and 64-bit processes.
  /// </summary>
  public Result Dequeue(out CByteArray data) {
    IntPtr dataInternalPtr = Marshal.AllocHGlobal(8);
    HandleRef pdata = new HandleRef(dataInternalPtr, dataInternalPtr);
    // The slot starts at zero, so if the native call writes nothing, data comes back null.
    Marshal.WriteIntPtr(dataInternalPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CByteQueue_Dequeue__SWIG_2(swigCPtr, pdata), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
    // This block runs both on normal return and when the pending exception is rethrown, so the
    // slot is always freed and data is always assigned.
    IntPtr cPtr = Marshal.ReadIntPtr(dataInternalPtr);
    Marshal.FreeHGlobal(dataInternalPtr);
    if (cPtr == IntPtr.Zero) {
      data = null;
    } else {
      data = new CByteArray(cPtr, true);
      CByteArray.AutoUpcast(ref data);
    }
    }
  }

  /// <summary>
  /// Uses the same slot handling as the overload above, with length passed through to the native
  /// call.
  /// </summary>
  public Result Dequeue(int length, out CByteArray data) {
    IntPtr dataInternalPtr = Marshal.AllocHGlobal(8);
    HandleRef pdata = new HandleRef(dataInternalPtr, dataInternalPtr);
    Marshal.WriteIntPtr(dataInternalPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CByteQueue_Dequeue__SWIG_3(swigCPtr, length, pdata), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
    IntPtr cPtr = Marshal.ReadIntPtr(dataInternalPtr);
    Marshal.FreeHGlobal(dataInternalPtr);
    if (cPtr == IntPtr.Zero) {
      data = null;
    } else {
      data = new CByteArray(cPtr, true);
      CByteArray.AutoUpcast(ref data);
    }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CByteQueue_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CByteQueue_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CByteQueue_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CByteQueue_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward directly to the native object; Upcast relies on
  /// Acquire.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CByteQueue_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CByteQueue_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CByteQueue_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
