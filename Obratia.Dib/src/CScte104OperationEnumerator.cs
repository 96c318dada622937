/*
 * Wraps a native enumerator over operations and exposes it as both IEnumerator and IEnumerable.
 * GetEnumerator returns this same object, so enumerations share one position, and foreach disposes
 * the enumerator at loop end, which deletes a native enumerator the wrapper owns. MoveNext, Reset
 * and GetCurrent each forward to ModulePINVOKE and rethrow any pending native exception. The out
 * overload of GetCurrent returns a Result and delivers the item through an unmanaged slot.
 */
namespace Obratia.Dib {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class CScte104OperationEnumerator : CObject, IEnumerator<CScte104Operation>, IEnumerable<CScte104Operation> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CScte104OperationEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte104OperationEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~CScte104OperationEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Same pattern as the other wrappers: under the lock, ownership is cleared before the delete and
  /// the handle is zeroed, so repeated or concurrent calls delete at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CScte104OperationEnumerator(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
      return new HandleRef(this, ModulePINVOKE.CScte104OperationEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Both Current properties call GetCurrent on every access, so each read creates a new owning
  /// CScte104Operation wrapper that the caller should dispose.
  /// </summary>
  object System.Collections.IEnumerator.Current {
    get {
      return GetCurrent();
    }
  }

  public CScte104Operation Current {
    get {
      return GetCurrent();
    }
  }

  /// <summary>
  /// No fresh enumerator is created. A second foreach works on this same object, which the first
  /// foreach has already disposed, leaving its handle zero.
  /// </summary>
  IEnumerator IEnumerable.GetEnumerator() {
    return this;
  }

   public IEnumerator<CScte104Operation>GetEnumerator() {
    return this;
   }

  public virtual void Reset() {
    ModulePINVOKE.CScte104OperationEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CScte104OperationEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null. Otherwise the returned wrapper owns the operation.
  /// </summary>
  public virtual CScte104Operation GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CScte104OperationEnumerator_GetCurrent__SWIG_0(swigCPtr);
    CScte104Operation ret = (cPtr == IntPtr.Zero) ? null : new CScte104Operation(cPtr, true);
    CScte104Operation.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same out-slot pattern as GetSpliceInfo: an 8-byte unmanaged slot is zeroed, filled by
  /// the native call and freed in finally, even when an exception is rethrown. item is null while
  /// the slot stays zero and is an owning wrapper otherwise. The Result reports the native outcome
  /// separately from item.
  /// </summary>
  public virtual Result GetCurrent(out CScte104Operation item) {
    IntPtr swig_ptrTo_item = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrHandleRef_item = new HandleRef(swig_ptrTo_item, swig_ptrTo_item);
    Marshal.WriteIntPtr(swig_ptrTo_item, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CScte104OperationEnumerator_GetCurrent__SWIG_1(swigCPtr, swig_ptrHandleRef_item), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ptrTo = Marshal.ReadIntPtr(swig_ptrTo_item);
      Marshal.FreeHGlobal(swig_ptrTo_item);;
      if (ptrTo == IntPtr.Zero) {
        item = null;
      } else {
        item = new CScte104Operation(ptrTo, true);
        CScte104Operation.AutoUpcast(ref item);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CScte104OperationEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CScte104OperationEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CScte104OperationEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CScte104OperationEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences reach the native reference functions and do not change
  /// swigCMemOwn, which alone decides whether Dispose deletes.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CScte104OperationEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CScte104OperationEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CScte104OperationEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
