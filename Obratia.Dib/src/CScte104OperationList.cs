/*
 * Wraps a native list of CScte104Operation objects so .NET code can add, insert, look up, remove,
 * reorder and walk its items through queue, stack and cursor calls. Every public method passes
 * swigCPtr to a matching ModulePINVOKE entry point and then checks SWIGPendingException, so an
 * error the native side recorded during the call is rethrown here after the call returns. Items
 * handed back become new owning CScte104Operation wrappers passed through AutoUpcast, and status
 * pointers become Result objects. The native list is deleted once, by Dispose or the finalizer,
 * and only if this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CScte104OperationList : CObject, IDisposable {
  /// <summary>
  /// Native address of the list paired with this wrapper; HandleRef keeps the wrapper reachable
  /// while a native call that received it is running. Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native list; Dispose clears it so the delete runs at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; pass true only if this wrapper should delete it, since two
  /// owning wrappers over one pointer would each call the native delete.
  /// </summary>
  public CScte104OperationList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte104OperationList obj) {
    // Null maps to a zero handle, so calls such as Add(null) send IntPtr.Zero to native code
    // instead of failing in .NET.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path with disposing false; the native delete still runs if this wrapper owns the
  /// pointer.
  /// </summary>
  ~CScte104OperationList() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes check, delete and clear one step, so concurrent Dispose calls delete the
    // native list at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is given up before the native delete, so nothing that runs afterwards can
          // delete the same pointer again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte104OperationList(swigCPtr);
        }
        // Non-owning wrappers are detached too, without freeing memory they do not own; later
        // calls then pass a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Passes the raw handle rather than the HandleRef; the returned HandleRef names this wrapper
    // as its holder but carries no ownership flag.
    return new HandleRef(this, ModulePINVOKE.CScte104OperationList_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a new native list owned by this wrapper; a native error during creation is rethrown
  /// after the wrapper already holds the returned pointer.
  /// </summary>
  public CScte104OperationList() : this(ModulePINVOKE.new_CScte104OperationList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CScte104OperationList_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Add(CScte104Operation item) {
    // getCPtr turns a null item into a zero handle; the returned status pointer is wrapped in a
    // Result with true as its ownership argument, as in every Result-returning method here.
    Result ret = new Result(ModulePINVOKE.CScte104OperationList_Add(swigCPtr, CScte104Operation.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddRange(CScte104OperationList list) {
    Result ret = new Result(ModulePINVOKE.CScte104OperationList_AddRange(swigCPtr, CScte104OperationList.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Insert(int index, CScte104Operation item) {
    // index is not range-checked in .NET; any range handling happens in native code, through the
    // Result or a rethrown pending exception.
    Result ret = new Result(ModulePINVOKE.CScte104OperationList_Insert(swigCPtr, index, CScte104Operation.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CScte104Operation Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CScte104OperationList_Get__SWIG_0(swigCPtr, index);
    // A zero pointer yields null; otherwise a new owning wrapper is built on every call, so two
    // Get calls for the same index return distinct .NET objects.
    CScte104Operation ret = (cPtr == IntPtr.Zero) ? null : new CScte104Operation(cPtr, true);
    // AutoUpcast takes ret by reference, so the object returned may differ from the one just
    // built; it runs before the pending check and also receives null.
    CScte104Operation.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Get(int index, out CScte104Operation item) {
    // Unmanaged slot for native code to write an item pointer into; 8 bytes holds a pointer in
    // both 32-bit and 64-bit processes. It is zeroed next so item comes out null if native code
    // writes nothing.
    IntPtr item_ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef item_ptrRef = new HandleRef(item_ptr, item_ptr);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(item_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CScte104OperationList_Get__SWIG_1(swigCPtr, index, item_ptrRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr item_ptr_value = System.Runtime.InteropServices.Marshal.ReadIntPtr(item_ptr);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(item_ptr);
      if (item_ptr_value == IntPtr.Zero) {
        item = null;
      } else {
        item = new CScte104Operation(item_ptr_value, true);
        CScte104Operation.AutoUpcast(ref item);
      }
    }
  }

  public CScte104Operation GetFirst() {
    // Same null-or-owning-wrapper pattern as Get(int), with no index to pass.
    IntPtr cPtr = ModulePINVOKE.CScte104OperationList_GetFirst(swigCPtr);
    CScte104Operation ret = (cPtr == IntPtr.Zero) ? null : new CScte104Operation(cPtr, true);
    CScte104Operation.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CScte104Operation GetLast() {
    IntPtr cPtr = ModulePINVOKE.CScte104OperationList_GetLast(swigCPtr);
    CScte104Operation ret = (cPtr == IntPtr.Zero) ? null : new CScte104Operation(cPtr, true);
    CScte104Operation.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Set(int index, CScte104Operation item) {
    Result ret = new Result(ModulePINVOKE.CScte104OperationList_Set(swigCPtr, index, CScte104Operation.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(CScte104Operation item) {
    int ret = ModulePINVOKE.CScte104OperationList_IndexOf(swigCPtr, CScte104Operation.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(CScte104Operation item) {
    bool ret = ModulePINVOKE.CScte104OperationList_Contains(swigCPtr, CScte104Operation.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Remove(int index) {
    Result ret = new Result(ModulePINVOKE.CScte104OperationList_Remove(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveItem(CScte104Operation item) {
    Result ret = new Result(ModulePINVOKE.CScte104OperationList_RemoveItem(swigCPtr, CScte104Operation.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CScte104OperationList_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Enqueue(CScte104Operation item) {
    Result ret = new Result(ModulePINVOKE.CScte104OperationList_Enqueue(swigCPtr, CScte104Operation.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CScte104Operation Dequeue() {
    IntPtr cPtr = ModulePINVOKE.CScte104OperationList_Dequeue(swigCPtr);
    // The removed item comes back as an owning wrapper, or null for a zero pointer; Pop below
    // follows the same pattern.
    CScte104Operation ret = (cPtr == IntPtr.Zero) ? null : new CScte104Operation(cPtr, true);
    CScte104Operation.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Push(CScte104Operation item) {
    Result ret = new Result(ModulePINVOKE.CScte104OperationList_Push(swigCPtr, CScte104Operation.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CScte104Operation Pop() {
    IntPtr cPtr = ModulePINVOKE.CScte104OperationList_Pop(swigCPtr);
    CScte104Operation ret = (cPtr == IntPtr.Zero) ? null : new CScte104Operation(cPtr, true);
    CScte104Operation.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    ModulePINVOKE.CScte104OperationList_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CScte104OperationList_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a separate enumerator that owns its native pointer; Reset, MoveNext and GetCurrent
  /// below instead act on the list's own native object.
  /// </summary>
  public CScte104OperationEnumerator GetEnumerator() {
    IntPtr cPtr = ModulePINVOKE.CScte104OperationList_GetEnumerator(swigCPtr);
    CScte104OperationEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CScte104OperationEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Any position these three calls track is kept by the native list, so two loops over the same
  /// list using them are not independent of each other.
  /// </summary>
  public void Reset() {
    ModulePINVOKE.CScte104OperationList_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveNext() {
    bool ret = ModulePINVOKE.CScte104OperationList_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CScte104Operation GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CScte104OperationList_GetCurrent__SWIG_0(swigCPtr);
    CScte104Operation ret = (cPtr == IntPtr.Zero) ? null : new CScte104Operation(cPtr, true);
    CScte104Operation.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetCurrent(out CScte104Operation item) {
    // Same zeroed-slot and finally pattern as Get(int, out), so item is assigned even when a
    // pending exception is thrown.
    IntPtr item_ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef item_ptrRef = new HandleRef(item_ptr, item_ptr);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(item_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CScte104OperationList_GetCurrent__SWIG_2(swigCPtr, item_ptrRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr item_ptr_value = System.Runtime.InteropServices.Marshal.ReadIntPtr(item_ptr);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(item_ptr);
      if (item_ptr_value == IntPtr.Zero) {
        item = null;
      } else {
        item = new CScte104Operation(item_ptr_value, true);
        CScte104Operation.AutoUpcast(ref item);
      }
    }
  }

  /// <summary>
  /// Only the native pointer held by compare is passed; it is not a .NET delegate.
  /// </summary>
  public void Sort(SWIGTYPE_p_f_p_Obratia__Dib__CScte104Operation_p_Obratia__Dib__CScte104Operation__long compare) {
    ModulePINVOKE.CScte104OperationList_Sort(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__CScte104Operation_p_Obratia__Dib__CScte104Operation__long.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CScte104Operation_t ToArray() {
    IntPtr cPtr = ModulePINVOKE.CScte104OperationList_ToArray(swigCPtr);
    // Unlike the item getters, the array wrapper is built with false as its ownership argument.
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CScte104Operation_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CScte104Operation_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CScte104OperationList_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CScte104OperationList_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CScte104OperationList_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CScte104OperationList_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act only on the native object and leave swigCMemOwn and
  /// swigCPtr unchanged.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CScte104OperationList_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CScte104OperationList_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CScte104OperationList_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is initialized, so the native library must load
  /// before any use of this type.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CScte104OperationList_Type_get();
}

}
