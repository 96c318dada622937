/*
 * Walks a native sequence of channel pair analysis records and exposes it to foreach and LINQ by
 * implementing both IEnumerator and IEnumerable on the same object. GetEnumerator returns this, so
 * every enumeration shares one native cursor. MoveNext advances the cursor, Current and GetCurrent
 * wrap the record at the cursor, and Reset rewinds it. Because foreach disposes the enumerator it
 * obtained, a foreach loop over this object ends by running Dispose on it, which deletes the
 * native enumerator if owned and zeroes the handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CDolbyEChannelPairAnalysisEnumerator : CObject, global::System.Collections.Generic.IEnumerator<CDolbyEChannelPairAnalysis>, global::System.Collections.IEnumerator, IDisposable, global::System.Collections.Generic.IEnumerable<CDolbyEChannelPairAnalysis>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native enumerator. It is cleared before the delete so the
  /// delete happens once.
  /// </summary>
  protected bool swigCMemOwn;

  public CDolbyEChannelPairAnalysisEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDolbyEChannelPairAnalysisEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDolbyEChannelPairAnalysisEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero check let the first call delete the enumerator and zero the handle;
  /// later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDolbyEChannelPairAnalysisEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CDolbyEChannelPairAnalysisEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  object global::System.Collections.IEnumerator.Current {
    // Delegates to GetCurrent, so each read creates a new owning wrapper around the native record
    // instead of returning a cached one.
    get { return GetCurrent(); }
  }

  public CDolbyEChannelPairAnalysis Current {
    get { return GetCurrent(); }
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    // Returning this instead of a fresh enumerator means a second enumeration continues from where
    // the first stopped, unless Reset is called first.
    return this;
  }

  public global::System.Collections.Generic.IEnumerator<CDolbyEChannelPairAnalysis> GetEnumerator() {
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CDolbyEChannelPairAnalysisEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    // The result comes straight from native code, and enumeration stops when it is false.
    bool ret = ModulePINVOKE.CDolbyEChannelPairAnalysisEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when native code gives a zero pointer; otherwise the new wrapper owns the
  /// returned record.
  /// </summary>
  public virtual CDolbyEChannelPairAnalysis GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CDolbyEChannelPairAnalysisEnumerator_GetCurrent__SWIG_0(swigCPtr);
    CDolbyEChannelPairAnalysis ret = (cPtr == IntPtr.Zero) ? null : new CDolbyEChannelPairAnalysis(cPtr, true);
    CDolbyEChannelPairAnalysis.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;

  }

  /// <summary>
  /// Out-parameter variant that also returns the native Result. It allocates an 8-byte unmanaged
  /// slot, which is large enough for a pointer in both 32- and 64-bit processes. The slot is zeroed
  /// so that item ends up null if native code writes nothing.
  /// </summary>
  public virtual Result GetCurrent(out CDolbyEChannelPairAnalysis item) {
    IntPtr ptrResult = Marshal.AllocHGlobal(8);
    HandleRef iptrResult = new HandleRef(ptrResult, ptrResult);
    Marshal.WriteIntPtr(ptrResult, IntPtr.Zero);
    
    try {
      Result ret = new Result(ModulePINVOKE.CDolbyEChannelPairAnalysisEnumerator_GetCurrent__SWIG_1(swigCPtr, iptrResult), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr result = Marshal.ReadIntPtr(ptrResult);
      Marshal.FreeHGlobal(ptrResult);
      if (result == IntPtr.Zero) {
        item = null;
      } else {
        // The pointer found in the slot is wrapped as owned, so disposing item deletes that native
        // record.
        item = new CDolbyEChannelPairAnalysis(result, true);
        CDolbyEChannelPairAnalysis.AutoUpcast(ref item);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDolbyEChannelPairAnalysisEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDolbyEChannelPairAnalysisEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides Object.GetHashCode instead of overriding it, so object-typed calls never reach this
  /// native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDolbyEChannelPairAnalysisEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CDolbyEChannelPairAnalysisEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CDolbyEChannelPairAnalysisEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CDolbyEChannelPairAnalysisEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CDolbyEChannelPairAnalysisEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
