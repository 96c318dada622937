/*
 * Walks the error elements of a CErrorAnalysis through a native enumerator and serves as both the
 * enumerator and the enumerable for foreach and LINQ. MoveNext advances the native cursor, and
 * Current or GetCurrent then wraps the element at that position in a new owning
 * CErrorAnalysisElement. Because GetEnumerator returns this same instance, every loop shares one
 * cursor. A foreach also disposes this instance when it ends, so the object serves one pass, and a
 * second pass needs a new enumerator from GetErrors.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class CErrorAnalysisElementEnumerator : CObject
                              , System.Collections.Generic.IEnumerator<CErrorAnalysisElement>
                              , System.Collections.IEnumerator
                              , System.Collections.Generic.IEnumerable<CErrorAnalysisElement>
                              , System.IDisposable
                            {
  /// <summary>
  /// This class has no wrapper base class, so it keeps its own pointer and ownership flag.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CErrorAnalysisElementEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CErrorAnalysisElementEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path that frees an owned native enumerator if Dispose was never called.
  /// </summary>
  ~CErrorAnalysisElementEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CErrorAnalysisElementEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CErrorAnalysisElementEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  object System.Collections.IEnumerator.Current { get { return this.GetCurrent(); } }
  /// <summary>
  /// Each read calls GetCurrent, so every access yields a separate owning wrapper; keep the value
  /// rather than reading Current repeatedly.
  /// </summary>
  public CErrorAnalysisElement Current { get { return this.GetCurrent(); } }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return this;
  }

  /// <summary>
  /// Returns this instance, not a fresh enumerator, so all callers share its cursor and its
  /// disposal.
  /// </summary>
  public System.Collections.Generic.IEnumerator<CErrorAnalysisElement> GetEnumerator() {
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CErrorAnalysisElementEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CErrorAnalysisElementEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CErrorAnalysisElement GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CErrorAnalysisElementEnumerator_GetCurrent__SWIG_0(swigCPtr);
    CErrorAnalysisElement ret = (cPtr == IntPtr.Zero) ? null : new CErrorAnalysisElement(cPtr, true);
    CErrorAnalysisElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code writes the element pointer into an 8-byte slot that is zeroed beforehand, so an
  /// untouched slot reads back as zero and yields null. The finally block frees the slot and sets
  /// item even when the call throws. The returned Result carries the native status.
  /// </summary>
  public virtual Result GetCurrent(out CErrorAnalysisElement item) {
    IntPtr ptr = Marshal.AllocHGlobal(8);
	HandleRef cPtr = new HandleRef(ptr, ptr);
	Marshal.WriteIntPtr(ptr, IntPtr.Zero);
    
	try {
		Result ret = new Result(ModulePINVOKE.CErrorAnalysisElementEnumerator_GetCurrent__SWIG_1(swigCPtr, cPtr), true);
    	if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}
    finally {
		IntPtr tempPtr = Marshal.ReadIntPtr(ptr);
		Marshal.FreeHGlobal(ptr);
	    if (tempPtr == IntPtr.Zero) { item = null; }
    	else { item = new CErrorAnalysisElement(tempPtr, true); CErrorAnalysisElement.AutoUpcast(ref item); }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CErrorAnalysisElementEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CErrorAnalysisElementEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CErrorAnalysisElementEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CErrorAnalysisElementEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CErrorAnalysisElementEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CErrorAnalysisElementEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CErrorAnalysisElementEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
