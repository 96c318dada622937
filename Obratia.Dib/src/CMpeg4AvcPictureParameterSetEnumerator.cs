/*
 * Wraps a native cursor over picture parameter sets and exposes it both as an IEnumerator and as
 * an IEnumerable. GetEnumerator returns the object itself, so a foreach shares this one native
 * cursor: a second loop continues from the current position unless Reset is called first. Current
 * and GetCurrent ask the native side anew on every access, and each call returns a new owning
 * wrapper. GetCurrent with an out parameter receives the item through an unmanaged buffer and
 * returns a Result.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CMpeg4AvcPictureParameterSetEnumerator : CObject, System.Collections.Generic.IEnumerator<CMpeg4AvcPictureParameterSet>, IDisposable, System.Collections.Generic.IEnumerable<CMpeg4AvcPictureParameterSet> {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while native calls are using its pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Same ownership flag as the item wrapper: it controls whether Dispose deletes the native
  /// enumerator.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg4AvcPictureParameterSetEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4AvcPictureParameterSetEnumerator obj) { 
    if (obj == null) {
      return new HandleRef(null, IntPtr.Zero);
    }
    return obj.swigCPtr;
  }

  ~CMpeg4AvcPictureParameterSetEnumerator() {
    Dispose();
  }

  /// <summary>
  /// Locked and idempotent. The native enumerator is deleted at most once, and only when owned.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4AvcPictureParameterSetEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /** @cond undocumented */
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
  return new HandleRef(this, ModulePINVOKE.CMpeg4AvcPictureParameterSetEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }
  /** @endcond */

  object System.Collections.IEnumerator.Current {
    // Reading Current twice yields two separate wrappers, each owning its native pointer.
    get {
        return GetCurrent();
    }
}

  public CMpeg4AvcPictureParameterSet Current {
    get {
        return GetCurrent();
    }
}

  /// <summary>
  /// Both GetEnumerator forms return the object itself, not an independent cursor.
  /// </summary>
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return this;
}

  public System.Collections.Generic.IEnumerator<CMpeg4AvcPictureParameterSet> GetEnumerator() {
    return this;
}

  public virtual void Reset() {
    ModulePINVOKE.CMpeg4AvcPictureParameterSetEnumerator_Reset(swigCPtr);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The call order is MoveNext first, then Current. The position lives entirely on the native
  /// side.
  /// </summary>
  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetEnumerator_MoveNext(swigCPtr);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native cursor yields no item.
  /// </summary>
  public virtual CMpeg4AvcPictureParameterSet GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcPictureParameterSetEnumerator_GetCurrent__SWIG_0(swigCPtr);
    CMpeg4AvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcPictureParameterSet(cPtr, true);
    CMpeg4AvcPictureParameterSet.AutoUpcast(ref ret);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetCurrent(out CMpeg4AvcPictureParameterSet item) {
    // The native call writes the item pointer into this unmanaged slot. It is pre-zeroed so that,
    // if nothing is written, item comes out null.
    IntPtr item_h = System.Runtime.InteropServices.Marshal.AllocHGlobal(4 + 4);
    HandleRef item_hr = new HandleRef(item_h, item_h);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(item_h, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSetEnumerator_GetCurrent__SWIG_1(swigCPtr, item_hr), true);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // This runs in finally, even when the native call or the pending-exception check throws.
      // That way the buffer is always freed and the out parameter is always assigned. For example,
      // if the slot still holds zero, item is null.
      IntPtr item_out_retained_ref = System.Runtime.InteropServices.Marshal.ReadIntPtr(item_h);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(item_h);
      if (item_out_retained_ref == IntPtr.Zero) {
        item = null;
      }
      else {
      // A nonzero pointer is wrapped as owned, so disposing item deletes that native reference.
      item = new CMpeg4AvcPictureParameterSet(item_out_retained_ref, true);
      CMpeg4AvcPictureParameterSet.AutoUpcast(ref item);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetEnumerator_GetCObjectType(swigCPtr);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares against the native enumerator's type identifier.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetEnumerator_IsType(swigCPtr, type);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetEnumerator_GetHashCode(swigCPtr);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcPictureParameterSetEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMpeg4AvcPictureParameterSetEnumerator_Acquire(swigCPtr);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg4AvcPictureParameterSetEnumerator_Release(swigCPtr);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reports the native reference count that Acquire and Release adjust.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
