/*
 * Lets C# code iterate a native sequence of splice descriptors. One object acts as both
 * IEnumerable and IEnumerator, and Reset, MoveNext and GetCurrent forward to native code, which
 * keeps the position. Each read of Current asks native code again and wraps the returned pointer
 * in a new owning CMpeg2Scte35SpliceDescriptor. Ownership, disposal and pending-exception handling
 * follow the same HandleRef and swigCMemOwn pattern as the descriptor wrapper. Because foreach
 * disposes its enumerator, a foreach loop releases an owned native enumerator when it ends.
 */
namespace Obratia.Dib {

using global::System;
using global::System.Runtime.InteropServices;

public class CMpeg2Scte35SpliceDescriptorEnumerator : CObject, global::System.Collections.Generic.IEnumerator<CMpeg2Scte35SpliceDescriptor>, global::System.Collections.IEnumerator, global::System.IDisposable, global::System.Collections.Generic.IEnumerable<CMpeg2Scte35SpliceDescriptor>, global::System.Collections.IEnumerable {
  /// <summary>
  /// Handle to the native enumerator. After Dispose it is zero, and every forwarded call passes
  /// that zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public CMpeg2Scte35SpliceDescriptorEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Scte35SpliceDescriptorEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg2Scte35SpliceDescriptorEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Because of the lock and the zero-handle check, the Dispose that foreach issues at loop end
    // and any later explicit Dispose release the native enumerator at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Scte35SpliceDescriptorEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2Scte35SpliceDescriptorEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  object System.Collections.IEnumerator.Current {
    get { return GetCurrent(); }
  }

  /// <summary>
  /// Each read calls GetCurrent, so two reads of Current return two distinct owning wrappers. Each
  /// one that is kept should be disposed.
  /// </summary>
  public CMpeg2Scte35SpliceDescriptor Current {
    get { return GetCurrent(); }
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return (global::System.Collections.IEnumerator)this;
  }

  /// <summary>
  /// Returns this object rather than a fresh enumerator. A second foreach continues from the shared
  /// native position unless Reset is called, and the first loop's Dispose has already zeroed an
  /// owned handle.
  /// </summary>
  public global::System.Collections.Generic.IEnumerator<CMpeg2Scte35SpliceDescriptor> GetEnumerator() {
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CMpeg2Scte35SpliceDescriptorEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CMpeg2Scte35SpliceDescriptorEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CMpeg2Scte35SpliceDescriptor GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Scte35SpliceDescriptorEnumerator_GetCurrent__SWIG_0(swigCPtr);
    // A zero pointer becomes null. Any other pointer becomes a wrapper created as owner.
    CMpeg2Scte35SpliceDescriptor ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2Scte35SpliceDescriptor(cPtr, true);
    CMpeg2Scte35SpliceDescriptor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like GetCurrent() but returns a native Result as its status and delivers the element
  /// through an out parameter.
  /// </summary>
  public virtual Result GetCurrent(out CMpeg2Scte35SpliceDescriptor item) {
    // Allocates an 8-byte unmanaged slot, which holds an IntPtr in both 32- and 64-bit processes.
    // The slot is zeroed first, so if native code writes nothing the read-back is IntPtr.Zero and
    // item becomes null.
    IntPtr ptr = Marshal.AllocHGlobal(8);
    HandleRef ref_ptr = new HandleRef(ptr, ptr);
    Marshal.WriteIntPtr(ptr, System.IntPtr.Zero);
    try 
    {
      Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceDescriptorEnumerator_GetCurrent__SWIG_1(swigCPtr, ref_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    finally 
    {
      // Runs in finally, so item is always assigned and the slot is always freed, even when a
      // pending exception is thrown. A pointer written before that exception is still wrapped as
      // owner.
      IntPtr iresult_ptr = Marshal.ReadIntPtr(ptr);
      Marshal.FreeHGlobal(ptr);
      if (iresult_ptr == System.IntPtr.Zero) {
        item = null;
      } else {
        item = new CMpeg2Scte35SpliceDescriptor(iresult_ptr, true);
        CMpeg2Scte35SpliceDescriptor.AutoUpcast(ref item);
      }
    }
  }

  public new uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2Scte35SpliceDescriptorEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2Scte35SpliceDescriptorEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new modifier hides object.GetHashCode, so hashed collections and object references use the
  /// default hash, not this native value.
  /// </summary>
  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2Scte35SpliceDescriptorEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Scte35SpliceDescriptorEnumerator_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void Acquire() {
    ModulePINVOKE.CMpeg2Scte35SpliceDescriptorEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new void Release() {
    ModulePINVOKE.CMpeg2Scte35SpliceDescriptorEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2Scte35SpliceDescriptorEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
