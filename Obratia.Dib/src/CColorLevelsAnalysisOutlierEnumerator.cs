/*
 * Walks a native sequence of colour-levels outliers and presents it to .NET as both an IEnumerator
 * and an IEnumerable of CColorLevelsAnalysisOutlier. The native object holds the cursor: Reset,
 * MoveNext and GetCurrent each forward to it, and Current builds a fresh owning wrapper on every
 * read. GetEnumerator returns this same object, so all enumerations share one cursor. The Dispose
 * that foreach calls at the end deletes an owned native enumerator and leaves the handle zero.
 */
namespace Obratia.Dib {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CColorLevelsAnalysisOutlierEnumerator : CObject, System.Collections.Generic.IEnumerator<CColorLevelsAnalysisOutlier>, System.Collections.IEnumerator, IDisposable, System.Collections.Generic.IEnumerable<CColorLevelsAnalysisOutlier>, System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CColorLevelsAnalysisOutlierEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CColorLevelsAnalysisOutlierEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CColorLevelsAnalysisOutlierEnumerator() {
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
          ModulePINVOKE.delete_CColorLevelsAnalysisOutlierEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CColorLevelsAnalysisOutlierEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }
  /// <summary>
  /// Both Current properties call GetCurrent on every read, so two reads give two separate owning
  /// wrappers.
  /// </summary>
  object System.Collections.IEnumerator.Current { get { return GetCurrent(); } }

  public CColorLevelsAnalysisOutlier Current { get { return GetCurrent(); } }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    // Returns this rather than a new cursor, so every enumeration shares one position, and foreach
    // disposes this object when it ends.
    return this;
  }

  public System.Collections.Generic.IEnumerator<CColorLevelsAnalysisOutlier> GetEnumerator() {
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CColorLevelsAnalysisOutlierEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result comes straight from native; false ends a foreach loop.
  /// </summary>
  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CColorLevelsAnalysisOutlierEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CColorLevelsAnalysisOutlier GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CColorLevelsAnalysisOutlierEnumerator_GetCurrent__SWIG_0(swigCPtr);
    // The current item is owned by the caller, and a zero pointer gives null.
    CColorLevelsAnalysisOutlier ret = (cPtr == IntPtr.Zero) ? null : new CColorLevelsAnalysisOutlier(cPtr, true);
    CColorLevelsAnalysisOutlier.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetCurrent(out CColorLevelsAnalysisOutlier item) {
    // An 8-byte unmanaged slot, large enough for a pointer in both 32- and 64-bit processes,
    // receives the item pointer from native.
    IntPtr itemPtr = Marshal.AllocHGlobal(8);
    HandleRef ptrRef = new HandleRef(itemPtr, itemPtr);
    // Zeroed first so that item comes out null if native never writes to the slot.
    Marshal.WriteIntPtr(itemPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CColorLevelsAnalysisOutlierEnumerator_GetCurrent__SWIG_1(swigCPtr, ptrRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(itemPtr);
      Marshal.FreeHGlobal(itemPtr);
      // The item is owned by the caller, as in the parameterless GetCurrent.
      item = (cPtr == IntPtr.Zero) ? null : new CColorLevelsAnalysisOutlier(cPtr, true);
      CColorLevelsAnalysisOutlier.AutoUpcast(ref item);
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CColorLevelsAnalysisOutlierEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CColorLevelsAnalysisOutlierEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    // Hash value computed by native from swigCPtr, not by the managed object.
    int ret = ModulePINVOKE.CColorLevelsAnalysisOutlierEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CColorLevelsAnalysisOutlierEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CColorLevelsAnalysisOutlierEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CColorLevelsAnalysisOutlierEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CColorLevelsAnalysisOutlierEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
