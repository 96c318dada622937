namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/**
  * The list of CVariance derived instance.
  */
public class CVarianceList : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native list.
  /// </summary>
  public CVarianceList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(CVarianceList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~CVarianceList() {
    Dispose(false);
  }
  
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
  
  /// <summary>
  /// The lock, plus clearing the flag before delete, keeps Dispose and the finalizer from deleting
  /// twice. The handle is zeroed either way.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVarianceList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    HandleRef h = new HandleRef(this, ModulePINVOKE.CVarianceList_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return h;
  }

/**
  * CVarianceList ctor; create a empty list.
  */
  public CVarianceList() : this(ModulePINVOKE.new_CVarianceList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
  * Get the num of item in the list.
  */
  public int GetCount() {
    int ret = ModulePINVOKE.CVarianceList_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

/**
  * Add a item to the last of list.
  * @param item the item to be added.
  */
  public Result Add(CVariance item) {
    Result ret = new Result(ModulePINVOKE.CVarianceList_Add(swigCPtr, CVariance.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * Add the items of a list to the last of list.
  * @param list the list of items to be added.
  */
  public Result AddRange(CVarianceList list) {
    Result ret = new Result(ModulePINVOKE.CVarianceList_AddRange(swigCPtr, CVarianceList.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * Insert a item at an index in the list.
  * @param index the index to be added the item.
  * @param item the item to be added.
  */
  public Result Insert(int index, CVariance item) {
    Result ret = new Result(ModulePINVOKE.CVarianceList_Insert(swigCPtr, index, CVariance.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * Get a item from an index in the list.
  * @param index the index of the item to be got.
  * @return the item or NULL if the index is invalid.
  */
  public CVariance Get(int index) {
    // An invalid index yields a zero pointer and so null, not an exception. A non-null result is
    // an owning wrapper, and disposing it deletes the native object it wraps.
    IntPtr cPtr = ModulePINVOKE.CVarianceList_Get__SWIG_0(swigCPtr, index);
    CVariance ret = (cPtr == IntPtr.Zero) ? null : new CVariance(cPtr, true);
    CVariance.AutoUpcast( ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Returns the status and hands back the item through an unmanaged slot that the native call
  /// writes a pointer into.
  /// </summary>
  public Result Get(int index, out CVariance item) {
    // 8 bytes hold one pointer in both 32-bit and 64-bit processes.
    IntPtr ptr = Marshal.AllocHGlobal(8);
    HandleRef tptr = new HandleRef(ptr, ptr);
    // Zeroed first, so item comes out null when the native call writes nothing.
    Marshal.WriteIntPtr(ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CVarianceList_Get__SWIG_1(swigCPtr, index, tptr), true);
      // If this throws, the finally block still reads and frees the slot and assigns item.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // The slot must be read before FreeHGlobal, since afterwards it is freed memory.
      IntPtr ptrResult = Marshal.ReadIntPtr(ptr);
      Marshal.FreeHGlobal(ptr);
      if(ptrResult == IntPtr.Zero) {
        item = null;
      }
      else {
        // The new wrapper owns the returned pointer.
        item = new CVariance(ptrResult, true);
        CVariance.AutoUpcast( ref item );
      }
    }
  }

    public CVariance GetFirst()
    {
        // A zero pointer from native becomes null. A non-null result owns its native object.
        IntPtr cPtr = ModulePINVOKE.CVarianceList_GetFirst(swigCPtr);
        CVariance ret = (cPtr == IntPtr.Zero) ? null : new CVariance(cPtr, true);
        CVariance.AutoUpcast(ref ret);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }

    public CVariance GetLast()
    {
        IntPtr cPtr = ModulePINVOKE.CVarianceList_GetLast(swigCPtr);
        CVariance ret = (cPtr == IntPtr.Zero) ? null : new CVariance(cPtr, true);
        CVariance.AutoUpcast(ref ret);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }

/**
  * Set a item to the list at an index.
  * @param index the index of the item to be set.
  * @param item the item to be set.
  */
  public Result Set(int index, CVariance item) {
    Result ret = new Result(ModulePINVOKE.CVarianceList_Set(swigCPtr, index, CVariance.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

/**
  * Find a index of item in the list.
  * @param item the item to be found.
  * @return the index or -1 if there is no such a item.
  */
  public int IndexOf(CVariance item) {
    // Returns -1 when absent. A null item is passed as a zero pointer.
    int ret = ModulePINVOKE.CVarianceList_IndexOf(swigCPtr, CVariance.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * Find a item in the list.
  * @param item the item to be found.
  * @return true if the item was found, or false.
  */
  public bool Contains(CVariance item) {
    bool ret = ModulePINVOKE.CVarianceList_Contains(swigCPtr, CVariance.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * Remove an item at an index.
  * @param index the index of the item to be removed.
  */
  public Result Remove(int index) {
    // Removes by position. RemoveItem removes by the item passed in.
    Result ret = new Result(ModulePINVOKE.CVarianceList_Remove(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * Remove a item in the list.
  * @param item the pointer of the item to be removed.
  */
  public Result RemoveItem(CVariance item) {
    Result ret = new Result(ModulePINVOKE.CVarianceList_RemoveItem(swigCPtr, CVariance.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * Is the list empty?
  */
  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CVarianceList_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * As queue, the list can be used as queue.
  * @param item the item to be inserted.
  */
  public Result Enqueue(CVariance item) {
    Result ret = new Result(ModulePINVOKE.CVarianceList_Enqueue(swigCPtr, CVariance.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * As queue, the list can be used as queue.
  * @return dequeue the item from list. If the list is empty, NULL would be returned.
  */
  public CVariance Dequeue() {
    // Returns null on an empty list. A non-null result is an owning wrapper.
    IntPtr cPtr = ModulePINVOKE.CVarianceList_Dequeue(swigCPtr);
    CVariance ret = (cPtr == IntPtr.Zero) ? null : new CVariance(cPtr, true);
    CVariance.AutoUpcast( ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * As stack, the list can be used as stack.
  * @param item the item to be inserted.
  */
  public Result Push(CVariance item) {
    Result ret = new Result(ModulePINVOKE.CVarianceList_Push(swigCPtr, CVariance.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * As stack, the list can be used as stack.
  * @return pop the item from stack. If the stack is empty, NULL would be returned.
  */
  public CVariance Pop() {
    // Returns null on an empty stack. A non-null result is an owning wrapper.
    IntPtr cPtr = ModulePINVOKE.CVarianceList_Pop(swigCPtr);
    CVariance ret = (cPtr == IntPtr.Zero) ? null : new CVariance(cPtr, true);
    CVariance.AutoUpcast( ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * Reverse the items in the list.
  */
  public void Reverse() {
    ModulePINVOKE.CVarianceList_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
  * Clear the items in the list.
  */
  public void Clear() {
    ModulePINVOKE.CVarianceList_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
  * Enumerator. Get a enumerator to walk though the items.
  */
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVariance_t GetEnumerator() {
    // The wrapper does not own the enumerator, so disposing it deletes nothing.
    IntPtr cPtr = ModulePINVOKE.CVarianceList_GetEnumerator(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVariance_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVariance_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * Reset the enumerator to the beginning.
  */
  public void Reset() {
    // Reset, MoveNext and GetCurrent take no enumerator, so they use a cursor held by the list
    // itself. Two walks over one list at the same time share one position.
    ModulePINVOKE.CVarianceList_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
  * Move the enumerator to the next position.
  * @return If there's a next item, returns true, otherwise false.
  */
  public bool MoveNext() {
    bool ret = ModulePINVOKE.CVarianceList_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
  * Get the item where the enumerator is current pointed to.
  * @return the item where the enumerator is current pointed to.
  */
  public CVariance GetCurrent() {
    // A zero pointer becomes null. A non-null result owns its native object.
    IntPtr cPtr = ModulePINVOKE.CVarianceList_GetCurrent__SWIG_0(swigCPtr);
    CVariance ret = (cPtr == IntPtr.Zero) ? null : new CVariance(cPtr, true);
    CVariance.AutoUpcast( ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same slot pattern as Get(int, out): 8 zeroed bytes, read and freed in finally. item
  /// is always assigned, even when an exception is thrown.
  /// </summary>
  public Result GetCurrent(out CVariance item) {
    IntPtr ptr = Marshal.AllocHGlobal(8);
    HandleRef tptr = new HandleRef(ptr, ptr);
    Marshal.WriteIntPtr(ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CVarianceList_GetCurrent__SWIG_2(swigCPtr, tptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr ptrResult = Marshal.ReadIntPtr(ptr);
      Marshal.FreeHGlobal(ptr);
      if(ptrResult == IntPtr.Zero) {
        item = null;
      }
      else {
        item = new CVariance(ptrResult, true);
        CVariance.AutoUpcast( ref item );
      }
    }
  }

/**
  * Sort the items in the list.
  * @param compare Sorting algorithm.
  */
  public void Sort(SWIGTYPE_p_f_p_Obratia__Dib__CVariance_p_Obratia__Dib__CVariance__long compare) {
    // compare wraps a native function pointer, not a managed delegate, so a managed method cannot
    // be passed here directly.
    ModulePINVOKE.CVarianceList_Sort(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__CVariance_p_Obratia__Dib__CVariance__long.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
  * Convert list to array.
  */
  public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVariance_t ToArray() {
    // The wrapper does not own the array, so disposing it does not delete it.
    IntPtr cPtr = ModulePINVOKE.CVarianceList_ToArray(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVariance_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVariance_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once at class initialization.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CVarianceList_Type_get();
    
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVarianceList_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }
    
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVarianceList_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }
    
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVarianceList_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

    public virtual CString ToString()
    {
        IntPtr cPtr = ModulePINVOKE.CVarianceList_ToString(swigCPtr);
        CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
        CString.AutoUpcast(ref ret);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    
  /// <summary>
  /// Each Acquire needs a matching Release.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CVarianceList_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
    
  public void Release() {
    ModulePINVOKE.CVarianceList_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
    
  public int GetReferences() {
    int ret = ModulePINVOKE.CVarianceList_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

}

}
