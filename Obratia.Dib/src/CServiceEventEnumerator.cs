/*
 * Walks native service events, with one object acting as both the sequence and its cursor, so it
 * can be used directly in foreach. MoveNext and Reset move the native position. Each read of
 * Current or GetCurrent builds a new owning CServiceEvent wrapper. Because GetEnumerator returns
 * this object, a foreach disposes the enumerator itself when the loop ends.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public

class CServiceEventEnumerator : CObject, global::System.Collections.Generic.IEnumerator<CServiceEvent>, global::System.Collections.IEnumerator, global::System.IDisposable, global::System.Collections.Generic.IEnumerable<CServiceEvent>, global::System.Collections.IEnumerable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag for the native enumerator; CObject is an interface, so it lives here.
  /// </summary>
  protected bool swigCMemOwn;

  public CServiceEventEnumerator(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CServiceEventEnumerator obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CServiceEventEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The flag is cleared before the delete and the handle zeroed, making repeated disposal and the
  /// finalizer path delete at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CServiceEventEnumerator(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CServiceEventEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Both Current properties call GetCurrent, so every access creates a separate wrapper that owns
  /// its own pointer; reading Current twice gives two objects to dispose.
  /// </summary>
  object global::System.Collections.IEnumerator.Current {
    get {
      return GetCurrent();
    }
  }


  public CServiceEvent Current {
    get {
      return GetCurrent();
    }
  }

  /// <summary>
  /// The enumerator is returned itself, not a fresh cursor. Two loops over it share one position,
  /// and because foreach disposes the enumerator at the end, the object cannot be enumerated again
  /// after a completed foreach.
  /// </summary>
  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return this;
  }

  public global::System.Collections.Generic.IEnumerator<CServiceEvent> GetEnumerator() {
    return this;
  }

  /// <summary>
  /// Reset and MoveNext move the native position; MoveNext returns false once no further event
  /// exists.
  /// </summary>
  public virtual void Reset() {
    ModulePINVOKE.CServiceEventEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CServiceEventEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null; otherwise the event wrapper owns the returned pointer.
  /// </summary>
  public virtual CServiceEvent GetCurrent() {
    global::System.IntPtr cPtr = ModulePINVOKE.CServiceEventEnumerator_GetCurrent__SWIG_0(swigCPtr);
    CServiceEvent ret = (cPtr == global::System.IntPtr.Zero) ? null : new CServiceEvent(cPtr, true);
    CServiceEvent.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An eight-byte unmanaged slot, zeroed first, receives the item pointer. The finally block frees
  /// it and assigns item, even if a pending exception is thrown, with null when the slot is still
  /// zero.
  /// </summary>
  public virtual Result GetCurrent(out CServiceEvent item) {
    global::System.IntPtr ptrTointernal_pitem = Marshal.AllocHGlobal(8);
    global::System.Runtime.InteropServices.HandleRef internal_pitem = new global::System.Runtime.InteropServices.HandleRef(ptrTointernal_pitem, ptrTointernal_pitem);
    Marshal.WriteIntPtr(ptrTointernal_pitem, global::System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CServiceEventEnumerator_GetCurrent__SWIG_1(swigCPtr, internal_pitem), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr returnCPtr = Marshal.ReadIntPtr(ptrTointernal_pitem);
      Marshal.FreeHGlobal(ptrTointernal_pitem);
      if (returnCPtr == global::System.IntPtr.Zero)
      {
        item = null;
      }
      else
      {
        item = new CServiceEvent(returnCPtr, true);
        CServiceEvent.AutoUpcast(ref item);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CServiceEventEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CServiceEventEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.GetHashCode instead of overriding it, so callers see the native hash only through
  /// this static type.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CServiceEventEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.ToString; the result is an owned CString, or null for a zero pointer.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CServiceEventEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CServiceEventEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CServiceEventEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CServiceEventEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
