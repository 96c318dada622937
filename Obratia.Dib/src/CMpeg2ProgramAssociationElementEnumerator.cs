/*
 * Wraps a native enumerator of program association elements so managed code can walk it with
 * foreach or LINQ. Each member passes the native handle in swigCPtr to ModulePINVOKE, then
 * rethrows any exception the native side left pending. The object is its own enumerable:
 * GetEnumerator returns this, so every enumeration shares one native position. The native
 * enumerator is deleted at most once, on Dispose or finalization, and only when this wrapper owns
 * it.
 */
namespace Obratia.Dib {
public class CMpeg2ProgramAssociationElementEnumerator : CObject, System.Collections.Generic.IEnumerator<CMpeg2ProgramAssociationElement>, System.Collections.IEnumerator, System.IDisposable, System.Collections.Generic.IEnumerable<CMpeg2ProgramAssociationElement>, System.Collections.IEnumerable {
  /// <summary>
  /// Native handle; Dispose replaces it with a zero handle, so later native calls receive a null
  /// pointer.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native enumerator; it is cleared before the delete so a
  /// second Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2ProgramAssociationElementEnumerator(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2ProgramAssociationElementEnumerator obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer instead of failing
    // here.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg2ProgramAssociationElementEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes the check, delete and clear one step with respect to other Dispose calls on
    // this object.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramAssociationElementEnumerator(swigCPtr);
        }
        // The handle is zeroed even when not owned, so a non-owning wrapper also stops referring
        // to the native object.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpeg2ProgramAssociationElementEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

      object System.Collections.IEnumerator.Current { get { return GetCurrent(); } }
    public CMpeg2ProgramAssociationElement Current {get { return GetCurrent(); } }
    /// <summary>
    /// Because foreach disposes the enumerator it obtains, looping over this object with foreach
    /// disposes this wrapper at loop end and leaves it with a zero handle.
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return this;
    }

    public System.Collections.Generic.IEnumerator<CMpeg2ProgramAssociationElement> GetEnumerator() {
      return this;
    }

  public virtual void Reset() {
    ModulePINVOKE.CMpeg2ProgramAssociationElementEnumerator_Reset(swigCPtr);
    // Native failures are recorded as pending rather than thrown across the boundary; this check
    // turns them into a managed exception.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CMpeg2ProgramAssociationElementEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CMpeg2ProgramAssociationElement GetCurrent() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationElementEnumerator_GetCurrent__SWIG_0(swigCPtr);
    // A zero pointer yields null; otherwise the new wrapper owns the element and deletes it on
    // dispose. AutoUpcast takes ret by ref, so it may replace it.
    CMpeg2ProgramAssociationElement ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2ProgramAssociationElement(cPtr, true);
    CMpeg2ProgramAssociationElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetCurrent(out CMpeg2ProgramAssociationElement item) {
    // Reserves an 8-byte unmanaged slot for the native call to write the element pointer into,
    // zeroed first so that if nothing is written, item comes back null.
    global::System.IntPtr swig_ptrTo_item = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_ptrTo_item_h = new System.Runtime.InteropServices.HandleRef(swig_ptrTo_item, swig_ptrTo_item);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(swig_ptrTo_item, global::System.IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationElementEnumerator_GetCurrent__SWIG_1(swigCPtr, swig_ptrTo_item_h), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      global::System.IntPtr cPtr;
      cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_ptrTo_item);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_ptrTo_item);
      if (cPtr == global::System.IntPtr.Zero) {
        item = null;
      } else {
        // As in the other overload, the returned wrapper owns the element pointer.
        item = new CMpeg2ProgramAssociationElement(cPtr, true);
        CMpeg2ProgramAssociationElement.AutoUpcast(ref item);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2ProgramAssociationElementEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The type id is checked on the native side, so the answer comes from the native object's type,
  /// not from this wrapper's class.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2ProgramAssociationElementEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2ProgramAssociationElementEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationElementEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMpeg2ProgramAssociationElementEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2ProgramAssociationElementEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native count that Acquire and Release act on; this wrapper keeps no count of its
  /// own.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2ProgramAssociationElementEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
