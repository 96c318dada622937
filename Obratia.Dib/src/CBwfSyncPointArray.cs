/*
 * Wraps a native array of sync points, created with a given size and changed through
 * ModulePINVOKE. Elements are read either as a direct owning wrapper or through a Result-returning
 * Get that hands the element back in an out parameter via a temporary unmanaged slot. Writes,
 * searches, clearing and sorting happen natively, and the enumerator comes back as a non-owning
 * wrapper. Type caches the array's native type code when the class is initialized.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CBwfSyncPointArray : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CBwfSyncPointArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CBwfSyncPointArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CBwfSyncPointArray() {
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
          ModulePINVOKE.delete_CBwfSyncPointArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject. GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CBwfSyncPointArray_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Size is passed unchecked to native construction.
  /// </summary>
  public CBwfSyncPointArray(int size) : this(ModulePINVOKE.new_CBwfSyncPointArray(size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CBwfSyncPointArray_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call wraps the element pointer in a new owning wrapper, or returns null for a zero
  /// pointer; two calls for the same index yield two wrappers that each delete on disposal.
  /// </summary>
  public CBwfSyncPoint Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CBwfSyncPointArray_Get__SWIG_0(swigCPtr, index);
    CBwfSyncPoint ret = (cPtr == IntPtr.Zero) ? null : new CBwfSyncPoint(cPtr, true);
    CBwfSyncPoint.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Get(int index, out CBwfSyncPoint item) {
    // Eight bytes of unmanaged memory serve as the pointer slot the native call fills in.
    IntPtr swig_c_items = Marshal.AllocHGlobal(8);
    global::System.Runtime.InteropServices.HandleRef swig_b_item = new global::System.Runtime.InteropServices.HandleRef(swig_c_items, swig_c_items);
    // Zeroed first so that if native writes nothing the out item becomes null.
    Marshal.WriteIntPtr(swig_c_items, IntPtr.Zero);
    try {
      // The Result wrapper owns its native result; the caller should dispose it.
      Result ret = new Result(ModulePINVOKE.CBwfSyncPointArray_Get__SWIG_1(swigCPtr, index, swig_b_item), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr_item = Marshal.ReadIntPtr(swig_c_items);
      Marshal.FreeHGlobal(swig_c_items);
      // Example: a slot still holding zero gives item == null; a nonzero pointer gives an owning
      // CBwfSyncPoint.
      item = ((cPtr_item != IntPtr.Zero) ? new CBwfSyncPoint(cPtr_item, true) : null);
      CBwfSyncPoint.AutoUpcast(ref item);
    }
  }

  public Result Set(int index, CBwfSyncPoint value) {
    // A null value passes a zero handle; what the array does with it is decided natively.
    Result ret = new Result(ModulePINVOKE.CBwfSyncPointArray_Set(swigCPtr, index, CBwfSyncPoint.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(CBwfSyncPoint item) {
    // The search passes the item's native pointer; a null item passes a zero pointer.
    int ret = ModulePINVOKE.CBwfSyncPointArray_IndexOf(swigCPtr, CBwfSyncPoint.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(CBwfSyncPoint item) {
    bool ret = ModulePINVOKE.CBwfSyncPointArray_Contains(swigCPtr, CBwfSyncPoint.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    ModulePINVOKE.CBwfSyncPointArray_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// compare is a wrapped native function pointer, not a managed delegate, and is passed straight
  /// through.
  /// </summary>
  public void Sort(SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfSyncPoint_p_q_const__Obratia__Dib__CBwfSyncPoint__int compare) {
    ModulePINVOKE.CBwfSyncPointArray_Sort(swigCPtr, SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfSyncPoint_p_q_const__Obratia__Dib__CBwfSyncPoint__int.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfSyncPoint_t GetEnumerator() {
    IntPtr cPtr = ModulePINVOKE.CBwfSyncPointArray_GetEnumerator(swigCPtr);
    // The enumerator wrapper is built with ownership false, unlike the element getters, which pass
    // true.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfSyncPoint_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfSyncPoint_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CBwfSyncPointArray_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CBwfSyncPointArray_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CBwfSyncPointArray_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CBwfSyncPointArray_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release act on the native side only; disposal goes through delete instead.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CBwfSyncPointArray_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CBwfSyncPointArray_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CBwfSyncPointArray_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native once during class initialization; compare GetCObjectType results against it.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CBwfSyncPointArray_Type_get();
}

}
