/*
 * Wraps a native enumerator over AVC NAL units so that managed code can use it with foreach and
 * LINQ. MoveNext, Reset and GetCurrent forward to the native object, and each read of Current
 * builds a new owning CMpegAvcNalUnit wrapper. The object serves as its own enumerable, so it
 * carries a single shared position.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// IEnumerator&lt;T&gt; extends IDisposable, so foreach over this object calls Dispose when the
/// loop ends and deletes the native enumerator if it is owned. A second foreach then runs against a
/// zero handle.
/// </summary>
public class CMpegAvcNalUnitEnumerator : CObject, IEnumerator<CMpegAvcNalUnit>, IEnumerable<CMpegAvcNalUnit>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public CMpegAvcNalUnitEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegAvcNalUnitEnumerator obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~CMpegAvcNalUnitEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clears ownership before the delete and zeroes the handle, so a later Dispose or the finalizer
  /// does nothing further.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAvcNalUnitEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegAvcNalUnitEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Both Current properties call GetCurrent, so each read returns a fresh wrapper that owns its
  /// pointer and should be disposed.
  /// </summary>
  object IEnumerator.Current {
    get {
    return GetCurrent();
  }
  }

  public CMpegAvcNalUnit Current {
    get {
      return GetCurrent();
    }
  }

  /// <summary>
  /// Returns this rather than a new enumerator, so nested or repeated enumeration shares and
  /// advances the same native position. Reset is not called here.
  /// </summary>
  IEnumerator IEnumerable.GetEnumerator() {
    return this;
  }
  public IEnumerator<CMpegAvcNalUnit> GetEnumerator() {
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CMpegAvcNalUnitEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Advances the native enumerator; a false result ends a foreach loop.
  /// </summary>
  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CMpegAvcNalUnitEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null when the native side has no current unit, otherwise an owning wrapper passed through
  /// CMpegAvcNalUnit.AutoUpcast.
  /// </summary>
  public virtual CMpegAvcNalUnit GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnitEnumerator_GetCurrent__SWIG_0(swigCPtr);
    CMpegAvcNalUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnit(cPtr, true);
    CMpegAvcNalUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zeroed 8-byte slot pattern. The slot is read and freed in finally even when an
  /// exception is thrown, and item is null when nothing was written.
  /// </summary>
  public virtual Result GetCurrent(out CMpegAvcNalUnit item) {
    IntPtr swig_ptrToitem = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrToitem_h = new HandleRef(swig_ptrToitem, swig_ptrToitem);
    Marshal.WriteIntPtr(swig_ptrToitem, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnitEnumerator_GetCurrent__SWIG_1(swigCPtr, swig_ptrToitem_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_ptrToitem);
      Marshal.FreeHGlobal(swig_ptrToitem);
      if (cPtr == IntPtr.Zero) {
        item = null;
      }
      else {
        item = new CMpegAvcNalUnit(cPtr, true);
        CMpegAvcNalUnit.AutoUpcast(ref item);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegAvcNalUnitEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegAvcNalUnitEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As in CMpegAvcNalUnit, these methods hide the Object members instead of overriding them, so
  /// calls through an object reference do not reach the native versions.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegAvcNalUnitEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnitEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward to the native enumerator's calls of the same names.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegAvcNalUnitEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegAvcNalUnitEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegAvcNalUnitEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
