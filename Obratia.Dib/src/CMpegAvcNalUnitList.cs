/*
 * Wraps a native list of NAL-unit objects so managed code can call it through ModulePINVOKE. Each
 * method passes swigCPtr to one native entry point and then rethrows any exception the native side
 * left pending. Items handed back are wrapped as owners of their pointers, while the enumerator
 * and array wrappers are not. The same list can be used by index, as a queue, as a stack, or
 * through a cursor it keeps itself. Its lifetime is bounded by Dispose or the finalizer, which
 * delete the native list at most once, and only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CMpegAvcNalUnitList : CObject, IDisposable {
  /// <summary>
  /// Pointer to the native list. HandleRef keeps this wrapper from being collected while a native
  /// call that uses it is running. Dispose sets it to zero, and after that every method passes a
  /// zero pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposal must delete the native list. A wrapper built with false only borrows the
  /// list.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. If two wrappers over one pointer were both built with
  /// cMemoryOwn true, each would call delete on it.
  /// </summary>
  public CMpegAvcNalUnitList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a null list or item argument reaches native code as a
  /// null pointer.
  /// </summary>
  public static HandleRef getCPtr(CMpegAvcNalUnitList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose() was never called, because Dispose() suppresses finalization.
  /// </summary>
  ~CMpegAvcNalUnitList() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero check make the work happen once. The owning flag is cleared before
  /// delete and the handle is zeroed afterwards, so a second call, from code or from the finalizer,
  /// does nothing. The disposing argument is never read.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAvcNalUnitList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member, hidden from editor browsing. It asks native code for this list's
  /// CObject interface pointer and pairs it with this wrapper.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegAvcNalUnitList_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a new native list that this wrapper owns. The pending-exception check runs only after
  /// the chained constructor has stored the pointer.
  /// </summary>
  public CMpegAvcNalUnitList() : this(ModulePINVOKE.new_CMpegAvcNalUnitList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CMpegAvcNalUnitList_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null item is forwarded as a zero pointer. The native status comes back as an owning Result,
  /// as it does for every Result-returning method here.
  /// </summary>
  public Result Add(CMpegAvcNalUnit item) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnitList_Add(swigCPtr, CMpegAvcNalUnit.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddRange(CMpegAvcNalUnitList list) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnitList_AddRange(swigCPtr, CMpegAvcNalUnitList.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Insert(int index, CMpegAvcNalUnit item) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnitList_Insert(swigCPtr, index, CMpegAvcNalUnit.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code becomes null. Otherwise the item wrapper is built as owner of
  /// the returned pointer.
  /// </summary>
  public CMpegAvcNalUnit Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnitList_Get__SWIG_0(swigCPtr, index);
    CMpegAvcNalUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnit(cPtr, true);
    CMpegAvcNalUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code writes the item pointer into an unmanaged slot rather than returning it. The slot
  /// is read and freed in the finally block, and item is wrapped by the same null-or-owner rule as
  /// the other Get overload.
  /// </summary>
  public Result Get(int index, out CMpegAvcNalUnit item) {
    // Eight bytes hold one pointer in both 32-bit and 64-bit processes. Zeroing the slot first
    // means item ends up null if native code writes nothing.
    IntPtr tempPtr = Marshal.AllocHGlobal(8);
    HandleRef tempPtrHandle = new HandleRef(tempPtr, tempPtr);
    Marshal.WriteIntPtr(tempPtr, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CMpegAvcNalUnitList_Get__SWIG_1(swigCPtr, index, tempPtrHandle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      // This runs even while a pending exception is propagating, so the slot is freed on every
      // path. In that case the caller never receives item.
      IntPtr cPtr = Marshal.ReadIntPtr(tempPtr);
      Marshal.FreeHGlobal(tempPtr);
      if (cPtr == IntPtr.Zero)
      item = null;
      else {
        item = new CMpegAvcNalUnit(cPtr, true);
        CMpegAvcNalUnit.AutoUpcast(ref item);
      }
    }
    return ret;
  }

  /// <summary>
  /// GetFirst, GetLast, Dequeue, Pop and GetCurrent all map a zero result to null and otherwise
  /// return an owning item wrapper.
  /// </summary>
  public CMpegAvcNalUnit GetFirst() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnitList_GetFirst(swigCPtr);
    CMpegAvcNalUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnit(cPtr, true);
    CMpegAvcNalUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpegAvcNalUnit GetLast() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnitList_GetLast(swigCPtr);
    CMpegAvcNalUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnit(cPtr, true);
    CMpegAvcNalUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Set(int index, CMpegAvcNalUnit item) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnitList_Set(swigCPtr, index, CMpegAvcNalUnit.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(CMpegAvcNalUnit item) {
    int ret = ModulePINVOKE.CMpegAvcNalUnitList_IndexOf(swigCPtr, CMpegAvcNalUnit.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(CMpegAvcNalUnit item) {
    bool ret = ModulePINVOKE.CMpegAvcNalUnitList_Contains(swigCPtr, CMpegAvcNalUnit.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Remove(int index) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnitList_Remove(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveItem(CMpegAvcNalUnit item) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnitList_RemoveItem(swigCPtr, CMpegAvcNalUnit.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CMpegAvcNalUnitList_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enqueue/Dequeue and Push/Pop forward straight to native code. The wrapper keeps no order of
  /// its own.
  /// </summary>
  public Result Enqueue(CMpegAvcNalUnit item) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnitList_Enqueue(swigCPtr, CMpegAvcNalUnit.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpegAvcNalUnit Dequeue() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnitList_Dequeue(swigCPtr);
    CMpegAvcNalUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnit(cPtr, true);
    CMpegAvcNalUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Push(CMpegAvcNalUnit item) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnitList_Push(swigCPtr, CMpegAvcNalUnit.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpegAvcNalUnit Pop() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnitList_Pop(swigCPtr);
    CMpegAvcNalUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnit(cPtr, true);
    CMpegAvcNalUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    ModulePINVOKE.CMpegAvcNalUnitList_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CMpegAvcNalUnitList_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the item getters, the enumerator wrapper is built without ownership.
  /// </summary>
  public CMpegAvcNalUnitEnumerator GetEnumerator() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnitList_GetEnumerator(swigCPtr);
    CMpegAvcNalUnitEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnitEnumerator(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reset, MoveNext and GetCurrent drive a cursor whose state lives in the native list, not in
  /// this wrapper.
  /// </summary>
  public void Reset() {
    ModulePINVOKE.CMpegAvcNalUnitList_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveNext() {
    bool ret = ModulePINVOKE.CMpegAvcNalUnitList_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpegAvcNalUnit GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnitList_GetCurrent__SWIG_0(swigCPtr);
    CMpegAvcNalUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnit(cPtr, true);
    CMpegAvcNalUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same out-slot pattern as Get(int, out CMpegAvcNalUnit).
  /// </summary>
  public Result GetCurrent(out CMpegAvcNalUnit item) {
    IntPtr tempPtr = Marshal.AllocHGlobal(8);
    HandleRef tempPtrHandle = new HandleRef(tempPtr, tempPtr);
    Marshal.WriteIntPtr(tempPtr, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CMpegAvcNalUnitList_GetCurrent__SWIG_2(swigCPtr, tempPtrHandle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(tempPtr);
      Marshal.FreeHGlobal(tempPtr);
      if (cPtr == IntPtr.Zero)
      item = null;
      else {
        item = new CMpegAvcNalUnit(cPtr, true);
        CMpegAvcNalUnit.AutoUpcast(ref item);
      }
    }
    return ret;
  }

  /// <summary>
  /// compare wraps a native function pointer that takes two items and returns long. Only its raw
  /// handle is passed on.
  /// </summary>
  public void Sort(SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcNalUnit_p_Obratia__Dib__CMpegAvcNalUnit__long compare) {
    ModulePINVOKE.CMpegAvcNalUnitList_Sort(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcNalUnit_p_Obratia__Dib__CMpegAvcNalUnit__long.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcNalUnit_t ToArray() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnitList_ToArray(swigCPtr);
    // The array wrapper is built without ownership.
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcNalUnit_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcNalUnit_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegAvcNalUnitList_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compare the result with the static Type field to test this native object's kind.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegAvcNalUnitList_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so this method and ToString hide object's members. A call
  /// through an object-typed reference reaches the base versions, not native code.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegAvcNalUnitList_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnitList_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward to native code. None of them changes swigCMemOwn or
  /// the handle.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegAvcNalUnitList_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegAvcNalUnitList_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegAvcNalUnitList_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, during type initialization, for use with IsType.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpegAvcNalUnitList_Type_get();
}

}
