/*
 * Wraps a native list of picture parameter set objects behind a managed class. Every list, queue,
 * stack, cursor and reference-count operation is forwarded through a ModulePINVOKE call on the
 * handle held in swigCPtr. After each call, ModulePINVOKE.SWIGPendingException is checked, so an
 * error left pending by the native call is thrown here as a managed exception. Elements come back
 * as new CMpeg4AvcPictureParameterSet wrappers that own their native pointer, while the enumerator
 * and array wrappers are created without ownership. After Dispose the handle is zero, and any
 * later call passes that zero handle to the native side.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4AvcPictureParameterSetList : CObject, IDisposable {
  /// <summary>
  /// Handle to the native list; HandleRef ties it to this wrapper so the wrapper is not collected
  /// while a native call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list; it is cleared before the delete so that a
  /// second Dispose, or the finalizer, cannot delete the list again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose deletes it, so pass false
  /// for a pointer whose lifetime something else manages.
  /// </summary>
  public CMpeg4AvcPictureParameterSetList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null for a list argument sends a null pointer
  /// to the native side instead of throwing here.
  /// </summary>
  public static HandleRef getCPtr(CMpeg4AvcPictureParameterSetList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the same cleanup as Dispose, so an owned native list is still deleted when the wrapper is
  /// collected without being disposed.
  /// </summary>
  ~CMpeg4AvcPictureParameterSetList() {
    Dispose();
  }

  /// <summary>
  /// The lock stops two Dispose calls on the same instance from both passing the zero check and
  /// deleting the list twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the wrapper was already disposed or wrapped a null pointer, so only
      // SuppressFinalize runs.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4AvcPictureParameterSetList(swigCPtr);
        }
        // The handle is zeroed whether or not the memory was owned, so a non-owning wrapper also
        // stops referring to the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every path, so after an explicit Dispose the finalizer does not call Dispose
      // again.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Asks the native side to convert this list's raw pointer to its CObject interface pointer, and
  /// wraps the result with this wrapper as the object kept alive.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg4AvcPictureParameterSetList_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a new native list and takes ownership of it; a native failure is thrown only after the
  /// handle is stored, so the finalizer can still delete the list.
  /// </summary>
  public CMpeg4AvcPictureParameterSetList() : this(ModulePINVOKE.new_CMpeg4AvcPictureParameterSetList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Add(CMpeg4AvcPictureParameterSet item) {
    // The returned native result is wrapped with ownership; a null item reaches the native call as
    // a zero pointer through getCPtr.
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Add(swigCPtr, CMpeg4AvcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddRange(CMpeg4AvcPictureParameterSetList list) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSetList_AddRange(swigCPtr, CMpeg4AvcPictureParameterSetList.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Insert(int index, CMpeg4AvcPictureParameterSet item) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Insert(swigCPtr, index, CMpeg4AvcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer, otherwise a new owning wrapper that ret then passes by
  /// reference to AutoUpcast. The wrapper is built before the pending-error check, so if an
  /// exception is thrown the finalizer is left to delete the element.
  /// </summary>
  public CMpeg4AvcPictureParameterSet Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Get__SWIG_0(swigCPtr, index);
    CMpeg4AvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcPictureParameterSet(cPtr, true);
    CMpeg4AvcPictureParameterSet.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports success through Result and delivers the element through an out parameter, using an
  /// unmanaged slot that the native call writes a pointer into.
  /// </summary>
  public Result Get(int index, out CMpeg4AvcPictureParameterSet item) {
    // 8 bytes hold one native pointer in both 32-bit and 64-bit processes.
    IntPtr itemPtr = Marshal.AllocHGlobal(8);
    HandleRef itemRef = new HandleRef(itemPtr, itemPtr);
    // Zeroing the slot first means item comes back null when the native call leaves the slot
    // untouched.
    Marshal.WriteIntPtr(itemPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Get__SWIG_1(swigCPtr, index, itemRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // The finally block runs on both the return path and the throw path, so the slot is freed
      // and item is assigned either way.
      global::System.IntPtr cPtr1 = Marshal.ReadIntPtr(itemPtr);
      Marshal.FreeHGlobal(itemPtr);
      if (cPtr1 == IntPtr.Zero) {
        item = null;
      }
      else {
        // A non-zero pointer becomes an owning wrapper, so the caller should dispose item or leave
        // it to the finalizer.
        item = new CMpeg4AvcPictureParameterSet(cPtr1, true);
        CMpeg4AvcPictureParameterSet.AutoUpcast(ref item);
      }
    }
  }

  /// <summary>
  /// Uses the same wrapping as Get(int): a zero pointer gives null, otherwise the result is an
  /// owning wrapper.
  /// </summary>
  public CMpeg4AvcPictureParameterSet GetFirst() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_GetFirst(swigCPtr);
    CMpeg4AvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcPictureParameterSet(cPtr, true);
    CMpeg4AvcPictureParameterSet.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null-or-owning-wrapper handling as GetFirst.
  /// </summary>
  public CMpeg4AvcPictureParameterSet GetLast() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_GetLast(swigCPtr);
    CMpeg4AvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcPictureParameterSet(cPtr, true);
    CMpeg4AvcPictureParameterSet.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Set(int index, CMpeg4AvcPictureParameterSet item) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Set(swigCPtr, index, CMpeg4AvcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(CMpeg4AvcPictureParameterSet item) {
    int ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_IndexOf(swigCPtr, CMpeg4AvcPictureParameterSet.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(CMpeg4AvcPictureParameterSet item) {
    bool ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Contains(swigCPtr, CMpeg4AvcPictureParameterSet.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Remove(int index) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Remove(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveItem(CMpeg4AvcPictureParameterSet item) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSetList_RemoveItem(swigCPtr, CMpeg4AvcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Enqueue(CMpeg4AvcPictureParameterSet item) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Enqueue(swigCPtr, CMpeg4AvcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null when the native call returns a zero pointer; otherwise the caller owns the returned
  /// wrapper.
  /// </summary>
  public CMpeg4AvcPictureParameterSet Dequeue() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Dequeue(swigCPtr);
    CMpeg4AvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcPictureParameterSet(cPtr, true);
    CMpeg4AvcPictureParameterSet.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Push(CMpeg4AvcPictureParameterSet item) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Push(swigCPtr, CMpeg4AvcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null-or-owning-wrapper handling as Dequeue.
  /// </summary>
  public CMpeg4AvcPictureParameterSet Pop() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Pop(swigCPtr);
    CMpeg4AvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcPictureParameterSet(cPtr, true);
    CMpeg4AvcPictureParameterSet.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enumerator wrapper is created with cMemoryOwn false, so disposing it does not delete the
  /// native enumerator.
  /// </summary>
  public CMpeg4AvcPictureParameterSetEnumerator GetEnumerator() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_GetEnumerator(swigCPtr);
    CMpeg4AvcPictureParameterSetEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcPictureParameterSetEnumerator(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reset, MoveNext and GetCurrent keep no position in this wrapper; they act on state held by the
  /// native list, so callers walking the same list with them affect each other.
  /// </summary>
  public void Reset() {
    ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveNext() {
    bool ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg4AvcPictureParameterSet GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_GetCurrent__SWIG_0(swigCPtr);
    CMpeg4AvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcPictureParameterSet(cPtr, true);
    CMpeg4AvcPictureParameterSet.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zeroed-slot and finally pattern as Get(int, out ...), here without an index.
  /// </summary>
  public Result GetCurrent(out CMpeg4AvcPictureParameterSet item) {
    IntPtr itemPtr = Marshal.AllocHGlobal(8);
    HandleRef itemRef = new HandleRef(itemPtr, itemPtr);
    Marshal.WriteIntPtr(itemPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSetList_GetCurrent__SWIG_1(swigCPtr, itemRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      global::System.IntPtr cPtr1 = Marshal.ReadIntPtr(itemPtr);
      Marshal.FreeHGlobal(itemPtr);
      if (cPtr1 == IntPtr.Zero) {
        item = null;
      }
      else {
        item = new CMpeg4AvcPictureParameterSet(cPtr1, true);
        CMpeg4AvcPictureParameterSet.AutoUpcast(ref item);
      }
    }
  }

  /// <summary>
  /// The comparer reaches the native sort as a function-pointer handle; a null compare becomes a
  /// zero pointer.
  /// </summary>
  public void Sort(SWIGTYPE_p_f_p_Obratia__Dib__CMpeg4AvcPictureParameterSet_p_Obratia__Dib__CMpeg4AvcPictureParameterSet__long compare) {
    ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Sort(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__CMpeg4AvcPictureParameterSet_p_Obratia__Dib__CMpeg4AvcPictureParameterSet__long.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The array wrapper is created without ownership, so disposing it leaves the native array in
  /// place.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg4AvcPictureParameterSet_t ToArray() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_ToArray(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg4AvcPictureParameterSet_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg4AvcPictureParameterSet_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode; only calls made through
  /// this class's type reach the native hash, and collections keyed on object still use the managed
  /// one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString, and returns an owning CString wrapper, or null for a zero pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release change a count kept by the native object, and GetReferences reads that
  /// count; none of them touch swigCMemOwn, which only Dispose uses.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from the native side once, when the class is initialised.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4AvcPictureParameterSetList_Type_get();
}

}
