/*
 * Wraps a native list of CMediaFilter objects in a managed class: every method forwards swigCPtr
 * to a ModulePINVOKE entry point, then rethrows any exception the native side left pending before
 * returning. Native pointers that come back are wrapped in new owning CMediaFilter, Result or
 * CString objects, except the enumerator and array handles, which are wrapped without ownership.
 * The wrapper deletes the native list only when it owns it, either through Dispose or the
 * finalizer, and after that its handle is zero. Besides plain list operations it offers queue,
 * stack and cursor-style calls and native reference counting.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMediaFilterList : CObject, IDisposable {
  /// <summary>
  /// Native list pointer. HandleRef keeps this wrapper from being collected while a native call
  /// that uses it is still running. It becomes zero once the wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list. Dispose clears it before the delete, so a
  /// second Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. Pass cMemoryOwn as false to leave deletion to whoever else
  /// holds the pointer.
  /// </summary>
  public CMediaFilterList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMediaFilterList obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was never called, because that call suppresses finalization.
  /// </summary>
  ~CMediaFilterList() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps two Dispose calls from running at once, such as an explicit call and the
  /// finalizer. The disposing flag is not read, so both paths do the same work. Example: for an
  /// owned list, the first Dispose() deletes the native list and zeroes the handle; a second call
  /// finds zero and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMediaFilterList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member, hidden from editors. It returns the native interface pointer for this
  /// list, and the HandleRef keeps this wrapper alive. CMediaFilterTopologyNode.Upcast reads a
  /// CObject's pointer this way.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMediaFilterList_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a new native list that this wrapper owns. If the native side reports an error, the
  /// exception is thrown after the owning wrapper exists, so its finalizer is left to delete the
  /// list.
  /// </summary>
  public CMediaFilterList() : this(ModulePINVOKE.new_CMediaFilterList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CMediaFilterList_GetCount(swigCPtr);
    // Checking the pending-exception slot right after the native call turns a native error into a
    // managed exception instead of returning a meaningless value.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Add(CMediaFilter item) {
    // The Result wrapper owns the native object that comes back. getCPtr turns a null item into a
    // null pointer for the native side to handle.
    Result ret = new Result(ModulePINVOKE.CMediaFilterList_Add(swigCPtr, CMediaFilter.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddRange(CMediaFilterList list) {
    Result ret = new Result(ModulePINVOKE.CMediaFilterList_AddRange(swigCPtr, CMediaFilterList.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed on unchecked. Any range check, and the returned Result, come from the
  /// native side.
  /// </summary>
  public Result Insert(int index, CMediaFilter item) {
    Result ret = new Result(ModulePINVOKE.CMediaFilterList_Insert(swigCPtr, index, CMediaFilter.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMediaFilter Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterList_Get__SWIG_0(swigCPtr, index);
    // A zero pointer becomes null; otherwise it becomes an owning wrapper that is passed to
    // AutoUpcast by ref, which may reassign it. The wrapper is built before the pending check, so
    // if an exception is thrown the wrapper is dropped and left to its finalizer.
    CMediaFilter ret = (cPtr == IntPtr.Zero) ? null : new CMediaFilter(cPtr, true);
    CMediaFilter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Get(int index, out CMediaFilter item) {
    // Eight bytes hold one pointer in both 32-bit and 64-bit processes. The buffer is the out slot
    // that the native call fills.
    IntPtr ptr = Marshal.AllocHGlobal(8);
    HandleRef t_item = new HandleRef(ptr, ptr);
    // The slot is zeroed first, so if the native call writes nothing, the read in finally gets
    // zero and item becomes null.
    Marshal.WriteIntPtr(ptr, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CMediaFilterList_Get__SWIG_1(swigCPtr, index, t_item), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(ptr);
      Marshal.FreeHGlobal(ptr);
      if (cPtr == IntPtr.Zero)
        item = null;
      else {
        item = new CMediaFilter(cPtr, true);
        CMediaFilter.AutoUpcast(ref item);
      }
    }
  }

  public CMediaFilter GetFirst() {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterList_GetFirst(swigCPtr);
    CMediaFilter ret = (cPtr == IntPtr.Zero) ? null : new CMediaFilter(cPtr, true);
    CMediaFilter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMediaFilter GetLast() {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterList_GetLast(swigCPtr);
    CMediaFilter ret = (cPtr == IntPtr.Zero) ? null : new CMediaFilter(cPtr, true);
    CMediaFilter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Set(int index, CMediaFilter item) {
    Result ret = new Result(ModulePINVOKE.CMediaFilterList_Set(swigCPtr, index, CMediaFilter.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Items are passed as native pointers, so IndexOf, Contains and RemoveItem all match items
  /// natively. A null item is sent as a null pointer.
  /// </summary>
  public int IndexOf(CMediaFilter item) {
    int ret = ModulePINVOKE.CMediaFilterList_IndexOf(swigCPtr, CMediaFilter.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(CMediaFilter item) {
    bool ret = ModulePINVOKE.CMediaFilterList_Contains(swigCPtr, CMediaFilter.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Remove(int index) {
    Result ret = new Result(ModulePINVOKE.CMediaFilterList_Remove(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveItem(CMediaFilter item) {
    Result ret = new Result(ModulePINVOKE.CMediaFilterList_RemoveItem(swigCPtr, CMediaFilter.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CMediaFilterList_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enqueue/Dequeue and Push/Pop change the same native list. Dequeue and Pop return null whenever
  /// the native call yields a zero pointer.
  /// </summary>
  public Result Enqueue(CMediaFilter item) {
    Result ret = new Result(ModulePINVOKE.CMediaFilterList_Enqueue(swigCPtr, CMediaFilter.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMediaFilter Dequeue() {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterList_Dequeue(swigCPtr);
    CMediaFilter ret = (cPtr == IntPtr.Zero) ? null : new CMediaFilter(cPtr, true);
    CMediaFilter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Push(CMediaFilter item) {
    Result ret = new Result(ModulePINVOKE.CMediaFilterList_Push(swigCPtr, CMediaFilter.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMediaFilter Pop() {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterList_Pop(swigCPtr);
    CMediaFilter ret = (cPtr == IntPtr.Zero) ? null : new CMediaFilter(cPtr, true);
    CMediaFilter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    ModulePINVOKE.CMediaFilterList_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CMediaFilterList_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wrapped with ownership false, so disposing the returned object never deletes the native
  /// enumerator.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaFilter_t GetEnumerator() {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterList_GetEnumerator(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaFilter_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaFilter_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reset, MoveNext and GetCurrent take no enumerator argument. Any position they track therefore
  /// belongs to this list object and is shared by every caller using it.
  /// </summary>
  public void Reset() {
    ModulePINVOKE.CMediaFilterList_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveNext() {
    bool ret = ModulePINVOKE.CMediaFilterList_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMediaFilter GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterList_GetCurrent__SWIG_0(swigCPtr);
    CMediaFilter ret = (cPtr == IntPtr.Zero) ? null : new CMediaFilter(cPtr, true);
    CMediaFilter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetCurrent(out CMediaFilter item) {
    // Same out-slot pattern as Get(int, out): a zeroed eight-byte buffer, freed in finally, with
    // item set to null when nothing was written.
    IntPtr ptr = Marshal.AllocHGlobal(8);
    HandleRef t_item = new HandleRef(ptr, ptr);
    Marshal.WriteIntPtr(ptr, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CMediaFilterList_GetCurrent__SWIG_2(swigCPtr, t_item), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(ptr);
      Marshal.FreeHGlobal(ptr);
      if (cPtr == IntPtr.Zero)
        item = null;
      else {
        item = new CMediaFilter(cPtr, true);
        CMediaFilter.AutoUpcast(ref item);
      }
    }
  }

  /// <summary>
  /// compare wraps a native function pointer and the comparison runs natively, so it must come from
  /// that wrapper type rather than from a managed delegate.
  /// </summary>
  public void Sort(SWIGTYPE_p_f_p_Obratia__Dib__CMediaFilter_p_Obratia__Dib__CMediaFilter__long compare) {
    ModulePINVOKE.CMediaFilterList_Sort(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__CMediaFilter_p_Obratia__Dib__CMediaFilter__long.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Non-owning wrapper, as with GetEnumerator.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMediaFilter_t ToArray() {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterList_ToArray(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMediaFilter_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMediaFilter_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMediaFilterList_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMediaFilterList_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides Object.GetHashCode. Calls through an
  /// object-typed reference, such as those made by dictionaries, reach Object.GetHashCode instead
  /// of this method.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMediaFilterList_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Likewise hides Object.ToString, and it returns an owning CString rather than a string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterList_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences work on the native reference count. That count is separate
  /// from swigCMemOwn, which is the only thing Dispose checks.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMediaFilterList_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMediaFilterList_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMediaFilterList_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once when the class is first initialized, with no pending-exception check.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMediaFilterList_Type_get();
}

}
