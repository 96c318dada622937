/*
 * Walks a native collection of topology nodes and acts as both IEnumerator<CTopologyNode> and
 * IEnumerable<CTopologyNode> over a single native cursor. MoveNext, Reset and GetCurrent forward
 * to native code, and each current node comes back as a new owning CTopologyNode. The native
 * enumerator is deleted on Dispose or finalisation when the wrapper was built with cMemoryOwn
 * true. The class also forwards CObject's type, hash, string and reference calls.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class CTopologyNodeEnumerator : CObject, IEnumerator<CTopologyNode>, IEnumerable<CTopologyNode> {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CTopologyNodeEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTopologyNodeEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finaliser calls Dispose(false). Thanks to the lock and the zero-handle check, it and an
  /// explicit Dispose delete the native enumerator at most once.
  /// </summary>
  ~CTopologyNodeEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTopologyNodeEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CTopologyNodeEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

object System.Collections.IEnumerator.Current {
  get {
    return GetCurrent();
  }
}

  public CTopologyNode Current {
    get {
      // Each read of Current calls GetCurrent again, so every read produces a new owning wrapper.
      return GetCurrent();
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    // Returns itself rather than a new cursor. A second foreach therefore continues from the
    // current position, and because foreach disposes an IEnumerator<T> when the loop ends, an
    // owned native enumerator is deleted after the first loop.
    return this;
  }

  public IEnumerator<CTopologyNode> GetEnumerator() {
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CTopologyNodeEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CTopologyNodeEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CTopologyNode GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CTopologyNodeEnumerator_GetCurrent__SWIG_0(swigCPtr);
    CTopologyNode ret = (cPtr == IntPtr.Zero) ? null : new CTopologyNode(cPtr, true);
    CTopologyNode.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetCurrent(out CTopologyNode item) {
    // The 8-byte unmanaged slot holds one native pointer in both 32- and 64-bit processes. It is
    // zeroed first, so a call that writes nothing leaves item null.
    IntPtr item_ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
HandleRef item_handle = new HandleRef(item_ptr, item_ptr);
System.Runtime.InteropServices.Marshal.WriteIntPtr(item_ptr, IntPtr.Zero);

    try {
      Result rtn = new Result(ModulePINVOKE.CTopologyNodeEnumerator_GetCurrent__SWIG_1(swigCPtr, item_handle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return rtn;
    } finally {
      // The slot is read and freed in finally, so it is released and item is assigned even when a
      // pending native exception is thrown.
      IntPtr item_interface_ptr = System.Runtime.InteropServices.Marshal.ReadIntPtr(item_ptr);
System.Runtime.InteropServices.Marshal.FreeHGlobal(item_ptr);
if(item_interface_ptr != IntPtr.Zero) {
  item = new CTopologyNode(item_interface_ptr, true);
  CTopologyNode.AutoUpcast (ref item);
} else {
  item = null;
}
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CTopologyNodeEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CTopologyNodeEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode. Only calls through this
  /// class's type reach native code; calls through object, such as those from hash-based
  /// collections, use the managed default.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CTopologyNodeEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.ToString in the same way and returns an owning CString, or null for a zero
  /// pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CTopologyNodeEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences go straight to the native object and leave swigCMemOwn
  /// untouched, independent of the ownership flag that Dispose checks.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CTopologyNodeEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CTopologyNodeEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CTopologyNodeEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
