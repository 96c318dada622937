/*
 * Wraps a native cursor over CString items and exposes it to foreach through IEnumerator<CString>
 * and IEnumerable<CString>. GetEnumerator returns this same object, so there is only one cursor.
 * MoveNext and Reset move it in native code, and Current builds a fresh owning CString wrapper
 * from GetCurrent on each read. Because foreach disposes its enumerator, a foreach over an owning
 * instance deletes the native cursor when the loop ends.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

namespace Obratia.Dib {

public class CStringEnumerator :  CObject, global::System.Collections.Generic.IEnumerator<CString>, global::System.Collections.IEnumerator, global::System.IDisposable, global::System.Collections.Generic.IEnumerable<CString>, global::System.Collections.IEnumerable {
  /// <summary>
  /// Native cursor pointer. HandleRef keeps the wrapper reachable during each native call that
  /// receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether disposal deletes the native cursor. It is cleared first so a second Dispose does
  /// nothing native.
  /// </summary>
  protected bool swigCMemOwn;

  public CStringEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CStringEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStringEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Finalizer and Dispose share this path. After it the handle is zero, so reuse, such as a second
  /// foreach after the first disposed it, passes a null pointer to native code.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStringEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CStringEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Both Current properties call native GetCurrent anew, so two reads give two separate wrappers,
  /// each owning its own pointer.
  /// </summary>
  object System.Collections.IEnumerator.Current {
    get {
      return GetCurrent();
    }
  }
  public CString Current {
    get {
      return GetCurrent();
    }
  }

  /// <summary>
  /// Returns this rather than a new cursor and does not call Reset, so nested or repeated
  /// enumerations share one position.
  /// </summary>
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return this;
  }

  public global::System.Collections.Generic.IEnumerator<CString> GetEnumerator() {
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CStringEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CStringEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CStringEnumerator_GetCurrent__SWIG_0(swigCPtr);
    // A zero pointer becomes null; otherwise the wrapper owns the item.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetCurrent(out CString item) {
    // Allocates and zeroes an 8-byte pointer slot for the native call. The finally block reads it,
    // frees it even if the pending exception is rethrown, and wraps a non-zero pointer as an
    // owning CString.
    IntPtr existingCObject_cPtr = Marshal.AllocHGlobal(8);
    HandleRef existingCObject_cHandle = new HandleRef(null, existingCObject_cPtr);
    Marshal.WriteIntPtr(existingCObject_cPtr, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CStringEnumerator_GetCurrent__SWIG_1(swigCPtr, existingCObject_cHandle), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(existingCObject_cPtr);
      Marshal.FreeHGlobal(existingCObject_cPtr);
      if (cPtr == IntPtr.Zero) {
        item = null;
      } else {
        item = new CString(cPtr, true);
        CString.AutoUpcast(ref item);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CStringEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CStringEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.GetHashCode rather than overriding it, so only calls typed as CStringEnumerator
  /// reach native code.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CStringEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CStringEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CStringEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CStringEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CStringEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
