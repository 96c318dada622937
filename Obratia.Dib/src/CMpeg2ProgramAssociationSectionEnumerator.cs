/*
 * Wraps a native enumerator over program association sections so that one object serves as both
 * the enumerator and the enumerable in a foreach. MoveNext, Reset and GetCurrent pass to
 * ModulePINVOKE entry points through swigCPtr and rethrow any pending native exception. Each read
 * of Current builds a fresh owning CMpeg2ProgramAssociationSection wrapper, or null for a zero
 * pointer. Disposal deletes the native enumerator only when this wrapper owns it, and the
 * finalizer does the same if Dispose was never called.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2ProgramAssociationSectionEnumerator : CObject, global::System.Collections.Generic.IEnumerator<CMpeg2ProgramAssociationSection>, global::System.Collections.IEnumerator, global::System.IDisposable, global::System.Collections.Generic.IEnumerable<CMpeg2ProgramAssociationSection>, global::System.Collections.IEnumerable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Tells Dispose whether to delete the native enumerator; it is set by the constructor and
  /// cleared on the first delete.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2ProgramAssociationSectionEnumerator(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2ProgramAssociationSectionEnumerator obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose() was not called, because Dispose() suppresses finalization.
  /// </summary>
  ~CMpeg2ProgramAssociationSectionEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramAssociationSectionEnumerator(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor completion; it returns the native CObject interface pointer that Upcast
  /// methods such as CMpeg2ProgramAssociationSection.Upcast wrap, and it ties the handle to this
  /// object to keep it alive during the call.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpeg2ProgramAssociationSectionEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }
  object System.Collections.IEnumerator.Current { get {return GetCurrent(); } }

  /// <summary>
  /// Each read calls GetCurrent, so two reads give two separate owning wrappers of the same native
  /// item.
  /// </summary>
  public CMpeg2ProgramAssociationSection Current { get {return GetCurrent(); } }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return this;
  }

  /// <summary>
  /// Returns this instance without resetting, so a second foreach over the same object shares its
  /// position and does not start over.
  /// </summary>
  public global::System.Collections.Generic.IEnumerator<CMpeg2ProgramAssociationSection> GetEnumerator() {
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CMpeg2ProgramAssociationSectionEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CMpeg2ProgramAssociationSection GetCurrent() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSectionEnumerator_GetCurrent__SWIG_0(swigCPtr);
    CMpeg2ProgramAssociationSection ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2ProgramAssociationSection(cPtr, true);
    CMpeg2ProgramAssociationSection.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetCurrent(out CMpeg2ProgramAssociationSection item) {
    // Eight bytes of unmanaged memory, enough for a 64-bit pointer, hold the pointer that the
    // native call writes.
    global::System.IntPtr intPtr_item = Marshal.AllocHGlobal(8);
    global::System.Runtime.InteropServices.HandleRef ref_swig_item = new global::System.Runtime.InteropServices.HandleRef(intPtr_item, intPtr_item);
    // Zeroed first so that if the native side writes nothing, item comes back as null.
    Marshal.WriteIntPtr(intPtr_item, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSectionEnumerator_GetCurrent__SWIG_1(swigCPtr, ref_swig_item), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Runs on every path, including when a pending exception is thrown, so the unmanaged slot is
      // freed and the out parameter is assigned.
      global::System.IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(intPtr_item);
      Marshal.FreeHGlobal(intPtr_item);
      if (cPtr == IntPtr.Zero) {
        item = null;
      } else {
        item = new CMpeg2ProgramAssociationSection(cPtr, true);
        CMpeg2ProgramAssociationSection.AutoUpcast(ref item);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual and not override, so it hides Object.GetHashCode, and code holding this
  /// object as Object calls the inherited version.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides Object.ToString, returning a CString wrapper, or null for a zero pointer.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSectionEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native object; Upcast calls Acquire on its source before wrapping it with
  /// ownership, so Acquire and Release calls need to stay balanced.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2ProgramAssociationSectionEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2ProgramAssociationSectionEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
