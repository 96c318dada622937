/*
 * Wraps a native enumerator over program map sections so managed code can walk them with foreach
 * or LINQ. The wrapper holds a handle to the native object and, when swigCMemOwn is set, deletes
 * it on Dispose or finalization. MoveNext, Reset and GetCurrent each forward to a native call,
 * then rethrow any exception the native side left pending. The object is its own enumerable, so
 * GetEnumerator hands back the same cursor rather than a fresh one.
 */
namespace Obratia.Dib {

public class CMpeg2ProgramMapSectionEnumerator : CObject, System.Collections.Generic.IEnumerator<CMpeg2ProgramMapSection>, System.Collections.IEnumerator, System.IDisposable, System.Collections.Generic.IEnumerable<CMpeg2ProgramMapSection> {
  /// <summary>
  /// Native pointer paired with this wrapper so the wrapper stays alive while a call using the
  /// pointer runs; it is zeroed once disposed.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete so a
  /// second Dispose does not free it again.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2ProgramMapSectionEnumerator(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2ProgramMapSectionEnumerator obj) {
    // A null wrapper maps to a zero handle, so passing null to native calls sends a null pointer
    // instead of throwing here.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg2ProgramMapSectionEnumerator() {
    Dispose(false);
  }

  
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps a finalizer and an explicit Dispose from both deleting the object. After the
  /// first run the handle is zero, so later calls do nothing. A wrapper that does not own the
  /// pointer only forgets it.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramMapSectionEnumerator(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
      return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpeg2ProgramMapSectionEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  object System.Collections.IEnumerator.Current {
    get {
      return GetCurrent();
    }
  }

  public CMpeg2ProgramMapSection Current {
    get {
      return GetCurrent();
    }
  }

  /// <summary>
  /// Returns this same instance, so two enumerations share one native cursor. Because foreach
  /// disposes its enumerator, the object is released at the end of the first foreach.
  /// </summary>
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return this;
  }

  public System.Collections.Generic.IEnumerator<CMpeg2ProgramMapSection> GetEnumerator() {
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CMpeg2ProgramMapSectionEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CMpeg2ProgramMapSectionEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native means there is no current item and yields null. Otherwise the
  /// section is wrapped as owned, so the caller is responsible for disposing it.
  /// </summary>
  public virtual CMpeg2ProgramMapSection GetCurrent() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramMapSectionEnumerator_GetCurrent__SWIG_0(swigCPtr);
    CMpeg2ProgramMapSection ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2ProgramMapSection(cPtr, true);
    CMpeg2ProgramMapSection.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetCurrent(out CMpeg2ProgramMapSection item) {
    // Eight unmanaged bytes receive the pointer the native call writes out. They are zeroed first,
    // so if nothing is written, item comes back null.
    global::System.IntPtr itemptr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef itemref = new System.Runtime.InteropServices.HandleRef(itemptr, itemptr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(itemptr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2ProgramMapSectionEnumerator_GetCurrent__SWIG_1(swigCPtr, itemref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr itemretval = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(itemptr);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(itemptr);
      if (itemretval == global::System.IntPtr.Zero)
        item = null;
      else {
        item = (CMpeg2ProgramMapSection)new CMpeg2ProgramMapSection(itemretval, true);
        CMpeg2ProgramMapSection.AutoUpcast(ref item);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2ProgramMapSectionEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2ProgramMapSectionEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2ProgramMapSectionEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramMapSectionEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMpeg2ProgramMapSectionEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2ProgramMapSectionEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2ProgramMapSectionEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
