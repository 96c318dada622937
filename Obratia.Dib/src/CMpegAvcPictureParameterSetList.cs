/*
 * Wraps a native list of picture parameter sets and forwards every operation to it. These include
 * indexed access, queue use (Enqueue/Dequeue), stack use (Push/Pop), sorting and a built-in cursor
 * (Reset, MoveNext, GetCurrent). Items cross the boundary as raw pointers: arguments go in through
 * getCPtr, and each returned item comes back in a new owning wrapper, or as null for a zero
 * pointer. Mutating calls report their status as a Result, while lookups return values directly,
 * and after every native call a pending native error is rethrown. The class does not implement
 * IEnumerable, but foreach still works because C# binds to its public GetEnumerator by pattern.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// CMpegAvcPictureParameterSetList .NET class
/// </summary>
public class CMpegAvcPictureParameterSetList : Obratia.Dib.CObject, System.IDisposable {
  /// <summary>
  /// Pointer to the native list; it becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <exclude/>
  protected bool swigCMemOwn;

  /// <exclude/>
  public CMpegAvcPictureParameterSetList(IntPtr cPtr, bool cMemoryOwn) {
    // The ownership flag decides whether Dispose deletes the native list or only forgets it.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <exclude/>
  public static HandleRef getCPtr(CMpegAvcPictureParameterSetList obj) {
    // A null list maps to a zero handle, which is what AddRange sends when given null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <exclude/>
  ~CMpegAvcPictureParameterSetList() {
    Dispose(false);
  }

  /// <exclude/>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <exclude/>
  protected virtual void Dispose(bool disposing) {
    // The flag is cleared inside the lock before the delete, so a concurrent or repeated Dispose
    // cannot delete twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAvcPictureParameterSetList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <exclude/>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegAvcPictureParameterSetList_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a native list and takes ownership of it. The pending-error check runs after the
  /// pointer has already been wrapped, so a throw here leaves that wrapper for the finalizer.
  /// </summary>
  public CMpegAvcPictureParameterSetList() : this(ModulePINVOKE.new_CMpegAvcPictureParameterSetList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The count is asked of the native list on each call; nothing is cached on the managed side.
  /// </summary>
  public int GetCount() {
    int ret = ModulePINVOKE.CMpegAvcPictureParameterSetList_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <exclude/>
  public static readonly uint Type = ModulePINVOKE.CMpegAvcPictureParameterSetList_Type_get();

  /// <summary>
  /// A null item is sent as a zero pointer. The native list decides whether to accept it and
  /// reports the outcome in the Result.
  /// </summary>
  public Obratia.Dib.Result Add(Obratia.Dib.CMpegAvcPictureParameterSet item) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CMpegAvcPictureParameterSetList_Add(swigCPtr, Obratia.Dib.CMpegAvcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The source list is passed by pointer only; a null list becomes a zero pointer.
  /// </summary>
  public Obratia.Dib.Result AddRange(Obratia.Dib.CMpegAvcPictureParameterSetList list) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CMpegAvcPictureParameterSetList_AddRange(swigCPtr, Obratia.Dib.CMpegAvcPictureParameterSetList.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Range checks on index happen on the native side. A failure surfaces either in the Result or
  /// through the pending-error check.
  /// </summary>
  public Obratia.Dib.Result Insert(int index, Obratia.Dib.CMpegAvcPictureParameterSet item) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CMpegAvcPictureParameterSetList_Insert(swigCPtr, index, Obratia.Dib.CMpegAvcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a fresh owning wrapper, so two Get calls for one index give two managed
  /// objects. A zero pointer becomes null.
  /// </summary>
  public Obratia.Dib.CMpegAvcPictureParameterSet Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcPictureParameterSetList_Get__SWIG_0(swigCPtr, index);
    Obratia.Dib.CMpegAvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CMpegAvcPictureParameterSet(cPtr, true);
    Obratia.Dib.CMpegAvcPictureParameterSet.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup as Get(int), but it returns a Result and delivers the item through an unmanaged
  /// pointer slot.
  /// </summary>
  public Obratia.Dib.Result Get(int index, out Obratia.Dib.CMpegAvcPictureParameterSet item) {
    // One 8-byte slot fits a pointer on both 32-bit and 64-bit processes.
    IntPtr item_dibIn = Marshal.AllocHGlobal(8);
    HandleRef item_dibInRef = new HandleRef(item_dibIn, item_dibIn);
    
    // Pre-zeroing makes item null if the native call does not write to the slot.
    Marshal.WriteIntPtr(item_dibIn, IntPtr.Zero);
    try {
      Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CMpegAvcPictureParameterSetList_Get__SWIG_1(swigCPtr, index, item_dibInRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // Reading and freeing the slot in finally prevents a leak and still assigns item when the
      // pending-error check throws.
      IntPtr item_dibOutPtr = Marshal.ReadIntPtr(item_dibIn);
      Marshal.FreeHGlobal(item_dibIn);
      if (item_dibOutPtr == IntPtr.Zero) {
        item = null;
      } else {
        item = new Obratia.Dib.CMpegAvcPictureParameterSet(item_dibOutPtr, true);
        Obratia.Dib.CMpegAvcPictureParameterSet.AutoUpcast(ref item);
      }
    }
  }

  /// <summary>
  /// Wraps the head element as an owner, or returns null for a zero pointer. GetLast below does the
  /// same for the tail.
  /// </summary>
  public Obratia.Dib.CMpegAvcPictureParameterSet GetFirst() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcPictureParameterSetList_GetFirst(swigCPtr);
    Obratia.Dib.CMpegAvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CMpegAvcPictureParameterSet(cPtr, true);
    Obratia.Dib.CMpegAvcPictureParameterSet.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.CMpegAvcPictureParameterSet GetLast() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcPictureParameterSetList_GetLast(swigCPtr);
    Obratia.Dib.CMpegAvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CMpegAvcPictureParameterSet(cPtr, true);
    Obratia.Dib.CMpegAvcPictureParameterSet.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Replaces the element at index on the native side; a null item is sent as a zero pointer.
  /// </summary>
  public Obratia.Dib.Result Set(int index, Obratia.Dib.CMpegAvcPictureParameterSet item) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CMpegAvcPictureParameterSetList_Set(swigCPtr, index, Obratia.Dib.CMpegAvcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The comparison is made by the native list on the pointer passed in, so the result depends on
  /// native equality rather than on the managed wrapper identity.
  /// </summary>
  public int IndexOf(Obratia.Dib.CMpegAvcPictureParameterSet item) {
    int ret = ModulePINVOKE.CMpegAvcPictureParameterSetList_IndexOf(swigCPtr, Obratia.Dib.CMpegAvcPictureParameterSet.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(Obratia.Dib.CMpegAvcPictureParameterSet item) {
    bool ret = ModulePINVOKE.CMpegAvcPictureParameterSetList_Contains(swigCPtr, Obratia.Dib.CMpegAvcPictureParameterSet.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Remove works by position; RemoveItem below takes the element itself.
  /// </summary>
  public Obratia.Dib.Result Remove(int index) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CMpegAvcPictureParameterSetList_Remove(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result RemoveItem(Obratia.Dib.CMpegAvcPictureParameterSet item) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CMpegAvcPictureParameterSetList_RemoveItem(swigCPtr, Obratia.Dib.CMpegAvcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CMpegAvcPictureParameterSetList_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enqueue and Dequeue give the list queue-style use. Push and Pop below give it stack-style use
  /// over the same native storage.
  /// </summary>
  public Obratia.Dib.Result Enqueue(Obratia.Dib.CMpegAvcPictureParameterSet item) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CMpegAvcPictureParameterSetList_Enqueue(swigCPtr, Obratia.Dib.CMpegAvcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The removed element comes back in an owning wrapper, or as null when the native side returns a
  /// zero pointer.
  /// </summary>
  public Obratia.Dib.CMpegAvcPictureParameterSet Dequeue() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcPictureParameterSetList_Dequeue(swigCPtr);
    Obratia.Dib.CMpegAvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CMpegAvcPictureParameterSet(cPtr, true);
    Obratia.Dib.CMpegAvcPictureParameterSet.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result Push(Obratia.Dib.CMpegAvcPictureParameterSet item) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CMpegAvcPictureParameterSetList_Push(swigCPtr, Obratia.Dib.CMpegAvcPictureParameterSet.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with Dequeue, the popped element is wrapped with ownership, and a zero pointer gives null.
  /// </summary>
  public Obratia.Dib.CMpegAvcPictureParameterSet Pop() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcPictureParameterSetList_Pop(swigCPtr);
    Obratia.Dib.CMpegAvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CMpegAvcPictureParameterSet(cPtr, true);
    Obratia.Dib.CMpegAvcPictureParameterSet.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    ModulePINVOKE.CMpegAvcPictureParameterSetList_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CMpegAvcPictureParameterSetList_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enumerator wrapper is built with ownership false, so disposing it never deletes the native
  /// enumerator.
  /// </summary>
  public Obratia.Dib.CMpegAvcPictureParameterSetEnumerator GetEnumerator() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcPictureParameterSetList_GetEnumerator(swigCPtr);
    Obratia.Dib.CMpegAvcPictureParameterSetEnumerator ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CMpegAvcPictureParameterSetEnumerator(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The list keeps its own native cursor; Reset, MoveNext and GetCurrent here drive it without
  /// creating an enumerator wrapper.
  /// </summary>
  public void Reset() {
    ModulePINVOKE.CMpegAvcPictureParameterSetList_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveNext() {
    bool ret = ModulePINVOKE.CMpegAvcPictureParameterSetList_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.CMpegAvcPictureParameterSet GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcPictureParameterSetList_GetCurrent__SWIG_0(swigCPtr);
    Obratia.Dib.CMpegAvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CMpegAvcPictureParameterSet(cPtr, true);
    Obratia.Dib.CMpegAvcPictureParameterSet.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a different native entry point from the parameterless GetCurrent. The item comes back
  /// through the same pre-zeroed slot pattern as Get(int, out).
  /// </summary>
  public Obratia.Dib.Result GetCurrent(out Obratia.Dib.CMpegAvcPictureParameterSet item) {
    IntPtr item_dibIn = Marshal.AllocHGlobal(8);
    HandleRef item_dibInRef = new HandleRef(item_dibIn, item_dibIn);
    
    Marshal.WriteIntPtr(item_dibIn, IntPtr.Zero);
    try {
      Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CMpegAvcPictureParameterSetList_GetCurrent__SWIG_2(swigCPtr, item_dibInRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // Freed in finally, so the slot never leaks and item is assigned even when an exception is
      // thrown.
      IntPtr item_dibOutPtr = Marshal.ReadIntPtr(item_dibIn);
      Marshal.FreeHGlobal(item_dibIn);
      if (item_dibOutPtr == IntPtr.Zero) {
        item = null;
      } else {
        item = new Obratia.Dib.CMpegAvcPictureParameterSet(item_dibOutPtr, true);
        Obratia.Dib.CMpegAvcPictureParameterSet.AutoUpcast(ref item);
      }
    }
  }

  /// <summary>
  /// The comparer is an opaque wrapper around a native function pointer, and only its raw pointer
  /// is passed. The sort runs entirely on the native side.
  /// </summary>
  public void Sort(Obratia.Dib.SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcPictureParameterSet_p_Obratia__Dib__CMpegAvcPictureParameterSet__long compare) {
    ModulePINVOKE.CMpegAvcPictureParameterSetList_Sort(swigCPtr, Obratia.Dib.SWIGTYPE_p_f_p_Obratia__Dib__CMpegAvcPictureParameterSet_p_Obratia__Dib__CMpegAvcPictureParameterSet__long.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The array wrapper is created with ownership false, so disposing it leaves the native array in
  /// place.
  /// </summary>
  public Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcPictureParameterSet_t ToArray() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcPictureParameterSetList_ToArray(swigCPtr);
    Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcPictureParameterSet_t ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpegAvcPictureParameterSet_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native object's type code; IsType asks the native side whether the object matches
  /// a given code.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegAvcPictureParameterSetList_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegAvcPictureParameterSetList_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegAvcPictureParameterSetList_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Obratia.Dib.CString ToString() {
    // A zero pointer yields null; any other pointer is wrapped with ownership.
    IntPtr cPtr = ModulePINVOKE.CMpegAvcPictureParameterSetList_ToString(swigCPtr);
    Obratia.Dib.CString ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CString(cPtr, true);
    Obratia.Dib.CString.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a reference to the underlying object.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegAvcPictureParameterSetList_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Releases the underlying object.
  /// </summary>
  public void Release() {
    ModulePINVOKE.CMpegAvcPictureParameterSetList_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the references for the memory object.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegAvcPictureParameterSetList_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
