/*
 * Wraps a native list of subtitle converters so managed code can build, index, queue, stack, walk
 * and sort it. Every operation is forwarded through ModulePINVOKE to the native list held in
 * swigCPtr, and any exception the native side left pending is rethrown once the call returns.
 * Element reads wrap the returned pointers in owning CSubtitleConverter wrappers and pass them
 * through AutoUpcast. Mutating calls return a Result that owns its native value, while enumerator
 * and array views are not owned. Reset, MoveNext and GetCurrent act on the list itself rather than
 * on a separate enumerator, so they share whatever position the native list keeps.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CSubtitleConverterList : CObject, IDisposable {
  /// <summary>
  /// Native address of the list, kept alive for each native call; replaced with a zero handle by
  /// Dispose.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list; set by the constructor and cleared by
  /// Dispose before the delete.
  /// </summary>
  protected bool swigCMemOwn;

  public CSubtitleConverterList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null list gives a zero handle, so AddRange and other callers can pass null without a check.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(CSubtitleConverterList obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSubtitleConverterList() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on this object so Dispose and the finalizer don't race. The native list is
  /// deleted only when this wrapper owns it, and the flag is cleared first so the delete runs at
  /// most once. The handle is then zeroed, so a repeated Dispose or a later finalizer skips the
  /// delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleConverterList(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    // Passes the raw address rather than the HandleRef and wraps the interface pointer that comes
    // back with this object as its keeper.
    System.Runtime.InteropServices.HandleRef ret = new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CSubtitleConverterList_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return ret;
  }

  /// <summary>
  /// Creates an empty native list that this wrapper owns, so Dispose or finalization deletes it.
  /// The pending check runs after the chained constructor has already stored the handle.
  /// </summary>
  public CSubtitleConverterList() : this(ModulePINVOKE.new_CSubtitleConverterList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CSubtitleConverterList_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public Result Add(CSubtitleConverter item) {
    // The Result takes ownership of the native value the call returns. A null item reaches the
    // native side as a zero handle.
    Result ret = new Result(ModulePINVOKE.CSubtitleConverterList_Add(swigCPtr, CSubtitleConverter.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public Result AddRange(CSubtitleConverterList list) {
    // The other list goes in as a handle only; its elements are not copied on the managed side.
    Result ret = new Result(ModulePINVOKE.CSubtitleConverterList_AddRange(swigCPtr, CSubtitleConverterList.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public Result Insert(int index, CSubtitleConverter item) {
    // The index is passed unchecked, so the native side decides what an out-of-range index does.
    Result ret = new Result(ModulePINVOKE.CSubtitleConverterList_Insert(swigCPtr, index, CSubtitleConverter.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public CSubtitleConverter Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterList_Get__SWIG_0(swigCPtr, index);
    // A zero pointer gives null. Each non-zero result gets its own owning wrapper, so two reads of
    // the same index give two separate managed objects.
    CSubtitleConverter ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleConverter(cPtr, true);
    CSubtitleConverter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// Returns the native status as a Result and the element through item. An 8-byte unmanaged slot,
  /// enough for a pointer on 32- or 64-bit, receives the element pointer. It is zeroed first, so
  /// item comes back null if the native call writes nothing.
  /// </summary>
  public Result Get(int index, out CSubtitleConverter item) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef itemRef = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSubtitleConverterList_Get__SWIG_1(swigCPtr, index, itemRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Runs even when a pending exception is rethrown, so the slot is freed on both paths and
      // item is set from whatever the native call wrote before failing.
      IntPtr out_item = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (out_item == IntPtr.Zero) item = null;
      else {
        item = new CSubtitleConverter(out_item, true);
        CSubtitleConverter.AutoUpcast(ref item);
      }
    }
  }

  public CSubtitleConverter GetFirst() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterList_GetFirst(swigCPtr);
    // GetFirst and GetLast wrap their result like Get: a zero pointer gives null, anything else an
    // owning wrapper.
    CSubtitleConverter ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleConverter(cPtr, true);
    CSubtitleConverter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public CSubtitleConverter GetLast() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterList_GetLast(swigCPtr);
    CSubtitleConverter ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleConverter(cPtr, true);
    CSubtitleConverter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public Result Set(int index, CSubtitleConverter item) {
    // Replaces the element at the index; the index is passed to the native side as given.
    Result ret = new Result(ModulePINVOKE.CSubtitleConverterList_Set(swigCPtr, index, CSubtitleConverter.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public int IndexOf(CSubtitleConverter item) {
    // A null item is looked up as a zero handle.
    int ret = ModulePINVOKE.CSubtitleConverterList_IndexOf(swigCPtr, CSubtitleConverter.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public bool Contains(CSubtitleConverter item) {
    bool ret = ModulePINVOKE.CSubtitleConverterList_Contains(swigCPtr, CSubtitleConverter.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public Result Remove(int index) {
    // Removes by position; RemoveItem below removes by element handle.
    Result ret = new Result(ModulePINVOKE.CSubtitleConverterList_Remove(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public Result RemoveItem(CSubtitleConverter item) {
    Result ret = new Result(ModulePINVOKE.CSubtitleConverterList_RemoveItem(swigCPtr, CSubtitleConverter.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CSubtitleConverterList_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// Enqueue with Dequeue, and Push with Pop, give queue and stack use of the same native list.
  /// </summary>
  public Result Enqueue(CSubtitleConverter item) {
    Result ret = new Result(ModulePINVOKE.CSubtitleConverterList_Enqueue(swigCPtr, CSubtitleConverter.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public CSubtitleConverter Dequeue() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterList_Dequeue(swigCPtr);
    // A zero pointer gives null rather than an exception, so callers must check the result.
    CSubtitleConverter ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleConverter(cPtr, true);
    CSubtitleConverter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public Result Push(CSubtitleConverter item) {
    Result ret = new Result(ModulePINVOKE.CSubtitleConverterList_Push(swigCPtr, CSubtitleConverter.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public CSubtitleConverter Pop() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterList_Pop(swigCPtr);
    CSubtitleConverter ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleConverter(cPtr, true);
    CSubtitleConverter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public void Reverse() {
    ModulePINVOKE.CSubtitleConverterList_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public void Clear() {
    ModulePINVOKE.CSubtitleConverterList_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CSubtitleConverter_t GetEnumerator() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterList_GetEnumerator(swigCPtr);
    // The enumerator wrapper is built without ownership, so it is not responsible for the native
    // enumerator.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CSubtitleConverter_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CSubtitleConverter_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// Reset, MoveNext and GetCurrent drive the list's own cursor, so two loops over the same list
  /// share one position.
  /// </summary>
  public void Reset() {
    ModulePINVOKE.CSubtitleConverterList_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public bool MoveNext() {
    bool ret = ModulePINVOKE.CSubtitleConverterList_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public CSubtitleConverter GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterList_GetCurrent__SWIG_0(swigCPtr);
    // A zero pointer gives null; otherwise the current element gets a new owning wrapper.
    CSubtitleConverter ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleConverter(cPtr, true);
    CSubtitleConverter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// Same slot pattern as Get(int, out): the zeroed 8-byte slot is read and freed in finally, and
  /// item is null when nothing was written.
  /// </summary>
  public Result GetCurrent(out CSubtitleConverter item) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef itemRef = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSubtitleConverterList_GetCurrent__SWIG_2(swigCPtr, itemRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr out_item = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (out_item == IntPtr.Zero) item = null;
      else {
        item = new CSubtitleConverter(out_item, true);
        CSubtitleConverter.AutoUpcast(ref item);
      }
    }
  }

  public void Sort(SWIGTYPE_p_f_p_Obratia__Dib__CSubtitleConverter_p_Obratia__Dib__CSubtitleConverter__long compare) {
    // The comparer is a wrapped native function pointer taking two converters and returning long;
    // only its address, taken through getCPtr, is passed.
    ModulePINVOKE.CSubtitleConverterList_Sort(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__CSubtitleConverter_p_Obratia__Dib__CSubtitleConverter__long.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConverter_t ToArray() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterList_ToArray(swigCPtr);
    // The array wrapper is built without ownership.
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConverter_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CSubtitleConverter_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSubtitleConverterList_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleConverterList_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSubtitleConverterList_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterList_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// Adjusts a native reference count that swigCMemOwn and Dispose do not touch.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSubtitleConverterList_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public void Release() {
    ModulePINVOKE.CSubtitleConverterList_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSubtitleConverterList_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is initialized. GetCObjectType asks each native
  /// object for its type through a separate call.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CSubtitleConverterList_Type_get();
}
}
