/*
 * Exposes a native sequence of STL subtitles as a .NET IEnumerator and IEnumerable over
 * CStlSubtitle, so callers can use foreach over it. The object is its own enumerable, and Reset,
 * MoveNext and GetCurrent forward to ModulePINVOKE, which holds the position. Each of these calls
 * rethrows any exception the native side left pending. Every read of Current builds a new owning
 * CStlSubtitle wrapper. Dispose or the finalizer deletes the native enumerator when this wrapper
 * owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

public class CStlSubtitleEnumerator : CObject, IEnumerator<CStlSubtitle>, IEnumerable<CStlSubtitle> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CStlSubtitleEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CStlSubtitleEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStlSubtitleEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes only an owned native enumerator, clearing the flag first, and zeroes the handle so
  /// that later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStlSubtitleEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CStlSubtitleEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }
  /// <summary>
  /// Each access calls GetCurrent, so reading Current twice gives two separate wrappers, each
  /// owning its own native pointer.
  /// </summary>
  object IEnumerator.Current { get { return GetCurrent(); } }
  public CStlSubtitle Current { get { return GetCurrent(); } }

  /// <summary>
  /// Both return this, so two loops over the same object share one position. foreach disposes the
  /// enumerator it gets, which is this object, so the owned native enumerator is deleted when the
  /// first loop ends.
  /// </summary>
  IEnumerator IEnumerable.GetEnumerator() { return this; }
  public IEnumerator<CStlSubtitle> GetEnumerator() { return this; }
  public virtual void Reset() {
    ModulePINVOKE.CStlSubtitleEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CStlSubtitleEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer becomes null; otherwise the new CStlSubtitle owns the returned pointer.
  /// </summary>
  public virtual CStlSubtitle GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CStlSubtitleEnumerator_GetCurrent__SWIG_0(swigCPtr);
    CStlSubtitle ret = (cPtr == IntPtr.Zero) ? null : new CStlSubtitle(cPtr, true);
    CStlSubtitle.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gives the same item as GetCurrent() but also returns the native Result. item comes back
  /// through a zeroed unmanaged slot, so it is null when the native side writes nothing. The
  /// finally block assigns item and frees the slot even when an exception is thrown.
  /// </summary>
  public virtual Result GetCurrent(out CStlSubtitle item) {
    IntPtr p_item = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tmp_item = new HandleRef(p_item, p_item);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(p_item, IntPtr.Zero);
    try {
        Result ret = new Result(ModulePINVOKE.CStlSubtitleEnumerator_GetCurrent__SWIG_1(swigCPtr, tmp_item), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    } finally {
        IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(p_item);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_item);
        if (cPtr == IntPtr.Zero) {
            item = null;
        } else {
            item = new CStlSubtitle(cPtr, true);
            CStlSubtitle.AutoUpcast(ref item);
        }
    }
}

  public new uint GetCObjectType() {
    uint ret = ModulePINVOKE.CStlSubtitleEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CStlSubtitleEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.GetHashCode rather than overriding it, so only calls typed as
  /// CStlSubtitleEnumerator reach the native hash.
  /// </summary>
  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CStlSubtitleEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Likewise hides object.ToString and returns a CString, or null for a zero native pointer.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CStlSubtitleEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void Acquire() {
    ModulePINVOKE.CStlSubtitleEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new void Release() {
    ModulePINVOKE.CStlSubtitleEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new int GetReferences() {
    int ret = ModulePINVOKE.CStlSubtitleEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
