/*
 * Wraps a native list of CMpegHevcPictureParameterSet items behind a HandleRef so managed code can
 * add, read, remove, iterate, sort and reference-count it. Every member passes swigCPtr to a
 * matching ModulePINVOKE entry point, then checks SWIGPendingException and rethrows whatever the
 * native side recorded, so a failing call surfaces as a managed throw rather than a bad return
 * value. Item pointers that come back are wrapped in new CMpegHevcPictureParameterSet objects that
 * own their handle and go through AutoUpcast, and Result values are wrapped as owners too, while
 * the enumerator and array wrappers are not. Native memory is deleted at most once, through
 * Dispose or the finalizer, and only when swigCMemOwn is set.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpegHevcPictureParameterSetList : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this list. HandleRef names this object as its wrapper, so the GC keeps the
  /// wrapper alive for the length of each P/Invoke call. Dispose sets the pointer to zero, and any
  /// later call then passes a null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. It is cleared before
  /// deletion so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer. Two owning wrappers around the same pointer would each call
  /// delete_CMpegHevcPictureParameterSetList when disposed, so pass false when something else owns
  /// it.
  /// </summary>
  public CMpegHevcPictureParameterSetList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegHevcPictureParameterSetList obj) {
    // A null wrapper maps to a zero handle, so passing null to Add, IndexOf and similar methods
    // sends a null pointer to native code instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpegHevcPictureParameterSetList() {
    // Runs only if Dispose was never called. The false argument marks the finalizer path, but the
    // cleanup below does not branch on it.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released at this point, so the finalizer would have nothing to
    // do.
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops concurrent Dispose calls, or a Dispose racing the finalizer, from both seeing
    // a live handle and deleting twice.
    lock(this) {
      // Example: the first Dispose on an owned list clears the flag, deletes and zeroes the
      // handle. A second call finds Zero and does nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegHevcPictureParameterSetList(swigCPtr);
        }
        // The handle is zeroed even when not owned, so this wrapper stops referring to memory that
        // its owner may later free.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Returns the pointer to the object seen through its CObject interface, which can differ from
    // swigCPtr. The pointer is taken from swigCPtr.Handle, so it is zero-based after Dispose.
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpegHevcPictureParameterSetList_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a fresh native list and takes ownership of it. The pending-exception check runs after
  /// the base wrapping, so a failed native constructor throws from here.
  /// </summary>
  public CMpegHevcPictureParameterSetList() : this(ModulePINVOKE.new_CMpegHevcPictureParameterSetList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CMpegHevcPictureParameterSetList_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Add(CMpegHevcPictureParameterSet item) {
    // The Result wrapper owns its native result object. A null item reaches the native side as a
    // zero pointer.
    Result ret = new Result(ModulePINVOKE.CMpegHevcPictureParameterSetList_Add(swigCPtr, CMpegHevcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddRange(CMpegHevcPictureParameterSetList list) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcPictureParameterSetList_AddRange(swigCPtr, CMpegHevcPictureParameterSetList.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Insert(int index, CMpegHevcPictureParameterSet item) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcPictureParameterSetList_Insert(swigCPtr, index, CMpegHevcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpegHevcPictureParameterSet Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcPictureParameterSetList_Get__SWIG_0(swigCPtr, index);
    // A zero pointer, for example from an out-of-range index if the native side reports one that
    // way, becomes null. Otherwise the new wrapper owns the returned object and deletes it when
    // disposed.
    CMpegHevcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcPictureParameterSet(cPtr, true);
    CMpegHevcPictureParameterSet.AutoUpcast(ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Get(int index, out CMpegHevcPictureParameterSet item) {
    // Eight bytes hold one pointer-sized slot on both 32-bit and 64-bit processes. The native call
    // writes the item's address into this slot.
    IntPtr item_ptr = Marshal.AllocHGlobal(8);
    HandleRef item_ref = new HandleRef(item_ptr, item_ptr);
    // The slot is zeroed first, so if the native call writes nothing, the read in finally yields
    // Zero and item becomes null.
    Marshal.WriteIntPtr(item_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcPictureParameterSetList_Get__SWIG_1(swigCPtr, index, item_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // This runs in finally, so the unmanaged slot is freed and the out parameter is assigned
      // even when a pending exception is being rethrown.
      IntPtr item_ptr1 = Marshal.ReadIntPtr(item_ptr);
      Marshal.FreeHGlobal(item_ptr);
      if (item_ptr1 == IntPtr.Zero) {
        item = null;
      } else {
        item = new CMpegHevcPictureParameterSet(item_ptr1, true);
        CMpegHevcPictureParameterSet.AutoUpcast(ref item );
      }
    }
  }

  public CMpegHevcPictureParameterSet GetFirst() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcPictureParameterSetList_GetFirst(swigCPtr);
    CMpegHevcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcPictureParameterSet(cPtr, true);
    CMpegHevcPictureParameterSet.AutoUpcast(ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpegHevcPictureParameterSet GetLast() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcPictureParameterSetList_GetLast(swigCPtr);
    CMpegHevcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcPictureParameterSet(cPtr, true);
    CMpegHevcPictureParameterSet.AutoUpcast(ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Set(int index, CMpegHevcPictureParameterSet item) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcPictureParameterSetList_Set(swigCPtr, index, CMpegHevcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(CMpegHevcPictureParameterSet item) {
    int ret = ModulePINVOKE.CMpegHevcPictureParameterSetList_IndexOf(swigCPtr, CMpegHevcPictureParameterSet.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(CMpegHevcPictureParameterSet item) {
    bool ret = ModulePINVOKE.CMpegHevcPictureParameterSetList_Contains(swigCPtr, CMpegHevcPictureParameterSet.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Remove(int index) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcPictureParameterSetList_Remove(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveItem(CMpegHevcPictureParameterSet item) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcPictureParameterSetList_RemoveItem(swigCPtr, CMpegHevcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CMpegHevcPictureParameterSetList_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Enqueue(CMpegHevcPictureParameterSet item) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcPictureParameterSetList_Enqueue(swigCPtr, CMpegHevcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpegHevcPictureParameterSet Dequeue() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcPictureParameterSetList_Dequeue(swigCPtr);
    CMpegHevcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcPictureParameterSet(cPtr, true);
    CMpegHevcPictureParameterSet.AutoUpcast(ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Push(CMpegHevcPictureParameterSet item) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcPictureParameterSetList_Push(swigCPtr, CMpegHevcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpegHevcPictureParameterSet Pop() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcPictureParameterSetList_Pop(swigCPtr);
    CMpegHevcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcPictureParameterSet(cPtr, true);
    CMpegHevcPictureParameterSet.AutoUpcast(ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    ModulePINVOKE.CMpegHevcPictureParameterSetList_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CMpegHevcPictureParameterSetList_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpegHevcPictureParameterSetEnumerator GetEnumerator() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcPictureParameterSetList_GetEnumerator(swigCPtr);
    // Created with cMemoryOwn false, so disposing the enumerator wrapper leaves the native
    // enumerator alive. Its lifetime stays with the native side.
    CMpegHevcPictureParameterSetEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcPictureParameterSetEnumerator(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No managed field tracks position. Any iteration state that Reset, MoveNext and GetCurrent
  /// share lives in the native object behind swigCPtr, so two managed callers iterating the same
  /// list share it.
  /// </summary>
  public void Reset() {
    ModulePINVOKE.CMpegHevcPictureParameterSetList_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveNext() {
    bool ret = ModulePINVOKE.CMpegHevcPictureParameterSetList_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpegHevcPictureParameterSet GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcPictureParameterSetList_GetCurrent__SWIG_0(swigCPtr);
    CMpegHevcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcPictureParameterSet(cPtr, true);
    CMpegHevcPictureParameterSet.AutoUpcast(ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same slot handling as Get(int, out item). The unmanaged slot starts at Zero and is read back
  /// and freed in finally.
  /// </summary>
  public Result GetCurrent(out CMpegHevcPictureParameterSet item) {
    IntPtr item_ptr = Marshal.AllocHGlobal(8);
    HandleRef item_ref = new HandleRef(item_ptr, item_ptr);
    Marshal.WriteIntPtr(item_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcPictureParameterSetList_GetCurrent__SWIG_2(swigCPtr, item_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr item_ptr1 = Marshal.ReadIntPtr(item_ptr);
      Marshal.FreeHGlobal(item_ptr);
      if (item_ptr1 == IntPtr.Zero) {
        item = null;
      } else {
        item = new CMpegHevcPictureParameterSet(item_ptr1, true);
        CMpegHevcPictureParameterSet.AutoUpcast(ref item );
      }
    }
  }

  /// <summary>
  /// The comparer is an opaque native function-pointer wrapper. Only its pointer is forwarded, and
  /// no managed delegate is involved.
  /// </summary>
  public void Sort(SWIGTYPE_p_f_p_Obratia__Dib__CMpegHevcPictureParameterSet_p_Obratia__Dib__CMpegHevcPictureParameterSet__long compare) {
    ModulePINVOKE.CMpegHevcPictureParameterSetList_Sort(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__CMpegHevcPictureParameterSet_p_Obratia__Dib__CMpegHevcPictureParameterSet__long.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcPictureParameterSet_t ToArray() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcPictureParameterSetList_ToArray(swigCPtr);
    // Not owning, so disposing the returned array wrapper does not delete the native array.
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcPictureParameterSet_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegHevcPictureParameterSet_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    // Numeric type tag of the native object. The static Type field holds the tag for this class,
    // for comparison against this value or for IsType.
    uint ret = ModulePINVOKE.CMpegHevcPictureParameterSetList_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegHevcPictureParameterSetList_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so this hides rather than overrides object.GetHashCode.
  /// Calls made through an object reference, such as from dictionaries, do not reach the native
  /// hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegHevcPictureParameterSetList_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns CString, not string, so this hides object.ToString. String formatting and
  /// interpolation still use the inherited method.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcPictureParameterSetList_ToString(swigCPtr);
    // The CString wrapper owns the returned native string and deletes it on Dispose.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Upcast in related wrappers calls Acquire before building an owning wrapper from
    // GetInterfaceCPtr, pairing one Acquire with that wrapper's later native delete.
    ModulePINVOKE.CMpegHevcPictureParameterSetList_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegHevcPictureParameterSetList_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegHevcPictureParameterSetList_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code during type initialization. A failure there surfaces as a
  /// type-initialization exception on first use of the class.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpegHevcPictureParameterSetList_Type_get();
}

}
