/*
 * Walks a native sequence of subtitle timing records and exposes it through the .NET IEnumerator
 * and IEnumerable interfaces so that foreach works on it. MoveNext and Reset move a native cursor,
 * and each read of Current or GetCurrent builds a new owning wrapper for the current element. The
 * object is its own enumerable, so enumerating it consumes its one cursor. Disposal uses the same
 * handle-and-ownership scheme as the element wrapper.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CStlTextTimingInformationEnumerator : CObject, global::System.Collections.Generic.IEnumerator<CStlTextTimingInformation>, global::System.Collections.IEnumerator, IDisposable, global::System.Collections.Generic.IEnumerable<CStlTextTimingInformation>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CStlTextTimingInformationEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CStlTextTimingInformationEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStlTextTimingInformationEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Same one-time release as the element wrapper: ownership is cleared before the delete, and the
  /// handle is zeroed inside the lock.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStlTextTimingInformationEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CStlTextTimingInformationEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  object System.Collections.IEnumerator.Current {
      // Each read calls into native code and returns a new wrapper. Keep the value in a local when
      // reading it more than once.
      get {
          return GetCurrent();
      }
  }

  public CStlTextTimingInformation Current {
      get {
          return GetCurrent();
      }
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
      // Returns this instead of a fresh enumerator, so every enumeration shares one native cursor.
      return this;
  }

  public global::System.Collections.Generic.IEnumerator<CStlTextTimingInformation> GetEnumerator() {
      // foreach disposes the enumerator it gets when the loop ends, and here that releases this
      // object's native cursor. The object cannot be enumerated again after a foreach.
      return this;
  }

  public virtual void Reset() {
    // Moves the native cursor back. foreach never calls this on its own.
    ModulePINVOKE.CStlTextTimingInformationEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    // Advances the native cursor and returns the native answer unchanged.
    bool ret = ModulePINVOKE.CStlTextTimingInformationEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CStlTextTimingInformation GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CStlTextTimingInformationEnumerator_GetCurrent__SWIG_0(swigCPtr);
    // A zero pointer becomes null; otherwise the element is wrapped as owner, so the caller holds
    // a wrapper that deletes on dispose.
    CStlTextTimingInformation ret = (cPtr == IntPtr.Zero) ? null : new CStlTextTimingInformation(cPtr, true);
    CStlTextTimingInformation.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Variant that reports status as a Result and hands the element back through an out parameter.
  /// </summary>
  public virtual Result GetCurrent(out CStlTextTimingInformation item) {
    // Scratch slot for the one pointer the native call writes. It is zeroed first so that an
    // untouched slot reads as no element.
    IntPtr itemBuffer = Marshal.AllocHGlobal(8);
    HandleRef itemRef = new HandleRef(itemBuffer, itemBuffer);
    Marshal.WriteIntPtr(itemBuffer, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CStlTextTimingInformationEnumerator_GetCurrent__SWIG_1(swigCPtr, itemRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Runs even when a native exception is rethrown. The slot is read before the buffer is
      // freed, and any pointer written there is wrapped so its owning wrapper can release it.
      IntPtr itemPointer = Marshal.ReadIntPtr(itemBuffer);
      Marshal.FreeHGlobal(itemBuffer);
      if (itemPointer == IntPtr.Zero) {
        item = null;
      } else {
        item = new CStlTextTimingInformation(itemPointer, true);
        CStlTextTimingInformation.AutoUpcast(ref item);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CStlTextTimingInformationEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CStlTextTimingInformationEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CStlTextTimingInformationEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CStlTextTimingInformationEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Acquire and Release act on the native enumerator directly and leave the ownership flag
    // unchanged.
    ModulePINVOKE.CStlTextTimingInformationEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CStlTextTimingInformationEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CStlTextTimingInformationEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
