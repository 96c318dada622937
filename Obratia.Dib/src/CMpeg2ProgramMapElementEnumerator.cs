/*
 * Wraps a native enumerator of program map elements so managed code can walk it with foreach or
 * LINQ. Each member forwards to a ModulePINVOKE entry point with the stored native handle, then
 * rethrows any exception the native side left pending. The object is both the enumerable and the
 * enumerator, so every GetEnumerator call hands back the same position. Disposal, explicit or from
 * the finalizer, deletes the native object only while this wrapper still owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class CMpeg2ProgramMapElementEnumerator : CObject, System.Collections.Generic.IEnumerator< CMpeg2ProgramMapElement >, System.Collections.IEnumerator, System.IDisposable, System.Collections.Generic.IEnumerable< CMpeg2ProgramMapElement > {
  /// <summary>
  /// Native pointer wrapped in a HandleRef so this wrapper stays reachable for the length of each
  /// native call; it is reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; cleared before the delete so a second
  /// Dispose or the finalizer cannot delete it twice.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2ProgramMapElementEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native calls receive a null pointer instead of a
  /// managed exception being raised here.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2ProgramMapElementEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  ~CMpeg2ProgramMapElementEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
  /// <summary>
  /// The lock serialises an explicit Dispose with the finalizer; the zero-handle check makes any
  /// call after the first do nothing. The disposing flag is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramMapElementEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for this object's CObject interface pointer, which Upcast methods wrap
    // again as another type.
    return new HandleRef(this, ModulePINVOKE.CMpeg2ProgramMapElementEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  object System.Collections.IEnumerator.Current {
    get {
      return GetCurrent();
    }
  }

  public CMpeg2ProgramMapElement Current {
    get {
      return GetCurrent();
    }
  }
  
  /// <summary>
  /// Returns this instance rather than a fresh enumerator, so two loops over one object share and
  /// advance a single position; call Reset to start over.
  /// </summary>
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return this;
  }

  public System.Collections.Generic.IEnumerator< CMpeg2ProgramMapElement > GetEnumerator() {
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CMpeg2ProgramMapElementEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CMpeg2ProgramMapElementEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new wrapper that owns its pointer, so Current yields a distinct object on
  /// every read and each one should be disposed; a zero pointer gives null.
  /// </summary>
  public virtual CMpeg2ProgramMapElement GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramMapElementEnumerator_GetCurrent__SWIG_0(swigCPtr);
    CMpeg2ProgramMapElement ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramMapElement(cPtr, true);
    CMpeg2ProgramMapElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The 8-byte unmanaged slot is zeroed first, so if the native call writes nothing, item comes
  /// back null. The finally block runs even when a pending exception is rethrown, so the slot is
  /// always freed and item always assigned. Example: the native side stores pointer p, and item
  /// then wraps p as owner.
  /// </summary>
  public virtual Result GetCurrent(out CMpeg2ProgramMapElement item) {
    IntPtr itemTmp = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef itemTmpHandle = new HandleRef(itemTmp, itemTmp);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(itemTmp, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2ProgramMapElementEnumerator_GetCurrent__SWIG_1(swigCPtr, itemTmpHandle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr itemPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(itemTmp);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(itemTmp);
      if (itemPtr == IntPtr.Zero) {
        item = null;
      }
      else {
        item = new CMpeg2ProgramMapElement(itemPtr, true);
        CMpeg2ProgramMapElement.AutoUpcast(ref item);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2ProgramMapElementEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2ProgramMapElementEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2ProgramMapElementEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramMapElementEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release adjust the native object's reference count, and GetReferences reads it;
  /// Upcast methods call Acquire before taking shared ownership.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2ProgramMapElementEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2ProgramMapElementEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2ProgramMapElementEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

#pragma warning restore 1591

}
