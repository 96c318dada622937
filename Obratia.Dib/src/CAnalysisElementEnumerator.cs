/*
 * Walks the elements of a CAnalysis with a native cursor, and is both its own IEnumerable and its
 * own IEnumerator so it can be used with foreach. MoveNext and Reset move the cursor, while
 * Current and GetCurrent wrap the element under it in a new owning CAnalysisElement. Because
 * GetEnumerator returns this, every enumeration shares one cursor. A second loop continues from
 * wherever the first one stopped unless Reset is called. foreach disposes the wrapper when the
 * loop ends, which deletes an owned native cursor.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// IEnumerator of CAnalysisElement requires IDisposable, and the public Dispose below satisfies it.
/// </summary>
public class CAnalysisElementEnumerator : CObject, System.Collections.Generic.IEnumerator<CAnalysisElement>, System.Collections.IEnumerator, System.Collections.Generic.IEnumerable<CAnalysisElement>, System.Collections.IEnumerable
 {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for enumerators returned by CAnalysis.GetElements, so disposing them deletes the native
  /// cursor.
  /// </summary>
  protected bool swigCMemOwn;

  public CAnalysisElementEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAnalysisElementEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAnalysisElementEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// After the first call the handle is zero, so later MoveNext or Current calls pass a null
  /// pointer to native code.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAnalysisElementEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    IntPtr cPtr = ModulePINVOKE.CAnalysisElementEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Shares GetCurrent with the typed property, so both return the same kind of new wrapper.
  /// </summary>
  object System.Collections.IEnumerator.Current {
    get {
      return GetCurrent();
    }
  }

  /// <summary>
  /// Each read builds a new owning wrapper, so two reads of Current at one position give two
  /// distinct objects over the same element.
  /// </summary>
  public CAnalysisElement Current {
    get {
      return GetCurrent();
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return this;
  }

  /// <summary>
  /// Returns this instead of a new cursor, so nested or repeated loops share one position.
  /// </summary>
  public System.Collections.Generic.IEnumerator<CAnalysisElement> GetEnumerator() {
    return this;
  }

  /// <summary>
  /// Moves the native cursor back so the same enumerator can be iterated again before it is
  /// disposed.
  /// </summary>
  public virtual void Reset() {
    ModulePINVOKE.CAnalysisElementEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CAnalysisElementEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native cursor has no element, for example before the first MoveNext or
  /// after the last one.
  /// </summary>
  public virtual CAnalysisElement GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CAnalysisElementEnumerator_GetCurrent__SWIG_0(swigCPtr);
    CAnalysisElement ret = (cPtr == IntPtr.Zero) ? null : new CAnalysisElement(cPtr, true);
    CAnalysisElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the overload without an argument, this one reports the native outcome as a Result and
  /// hands the element back through the out argument.
  /// </summary>
  public virtual Result GetCurrent(out CAnalysisElement item) {
    IntPtr outPtr = Marshal.AllocHGlobal(8);
    HandleRef arg0 = new HandleRef(outPtr, outPtr);
    // The slot starts at zero, so item comes back null when native code stores no element.
    Marshal.WriteIntPtr(outPtr, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CAnalysisElementEnumerator_GetCurrent__SWIG_1(swigCPtr, arg0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      // The finally block runs even when a pending exception is rethrown, so the unmanaged slot is
      // freed and item is assigned on every path.
      IntPtr outCPtr = Marshal.ReadIntPtr(outPtr);
      Marshal.FreeHGlobal(outPtr);
      if (outCPtr == IntPtr.Zero) {
        item = null;
      } else {
        item = new CAnalysisElement(outCPtr, true);
        CAnalysisElement.AutoUpcast(ref item);
      }
    }
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAnalysisElementEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAnalysisElementEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared without override, so it hides Object.GetHashCode for callers typed as object.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAnalysisElementEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, so Object.ToString callers do not reach the native text.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAnalysisElementEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CAnalysisElementEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAnalysisElementEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAnalysisElementEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
