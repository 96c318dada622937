/*
 * Wraps a native list of CInventoryCatalogEntry objects behind a HandleRef and forwards each list,
 * queue, stack, cursor, sort and reference-count operation to ModulePINVOKE with that handle.
 * After every native call the wrapper checks SWIGPendingException.Pending and rethrows any
 * exception queued during the call, so errors surface before a result is returned. The swigCMemOwn
 * flag decides whether Dispose deletes the native list. Entries, enumerators and arrays handed
 * back are wrapped without ownership, so disposing them never deletes the native object. Result
 * and CString return values are wrapped as owning.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CInventoryCatalogEntryList : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this list; the HandleRef keeps this wrapper reachable for the length of
  /// each native call. It is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list. It is cleared before the delete call, so a
  /// repeated Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; pass false for a borrowed pointer so Dispose leaves the
  /// native object alone.
  /// </summary>
  public CInventoryCatalogEntryList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native methods receive a null pointer for a null
  /// argument instead of a NullReferenceException being thrown here.
  /// </summary>
  public static HandleRef getCPtr(CInventoryCatalogEntryList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, and releases the native list from the finalizer
  /// thread.
  /// </summary>
  ~CInventoryCatalogEntryList() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Dispose has already freed the native list, so the finalizer is cancelled to avoid a second
    // pass.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locks on the wrapper so that an explicit Dispose and the finalizer cannot both reach the
    // delete call at once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CInventoryCatalogEntryList(swigCPtr);
        }
        // The handle is zeroed even when the wrapper never owned it, so later calls pass a null
        // pointer instead of a dangling one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject implementation, hidden from editor completion. It returns the native CObject
  /// interface pointer for this list; CLeaks.AddMemory and RemoveMemory take this pointer when
  /// given a CObject.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CInventoryCatalogEntryList_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a new empty native list and owns it. The pending-exception check runs after the
  /// chained constructor has already stored the pointer.
  /// </summary>
  public CInventoryCatalogEntryList() : this(ModulePINVOKE.new_CInventoryCatalogEntryList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() { int ret = ModulePINVOKE.CInventoryCatalogEntryList_GetCount(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Each Result comes back as an owning wrapper, so disposing it frees the native status object.
  /// The item is passed by handle, and a null item reaches native code as a null pointer.
  /// </summary>
  public Result Add(CInventoryCatalogEntry item) { Result ret = new Result(ModulePINVOKE.CInventoryCatalogEntryList_Add(swigCPtr, CInventoryCatalogEntry.getCPtr(item)), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Result AddRange(CInventoryCatalogEntryList list) { Result ret = new Result(ModulePINVOKE.CInventoryCatalogEntryList_AddRange(swigCPtr, CInventoryCatalogEntryList.getCPtr(list)), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Result Insert(int index, CInventoryCatalogEntry item) { Result ret = new Result(ModulePINVOKE.CInventoryCatalogEntryList_Insert(swigCPtr, index, CInventoryCatalogEntry.getCPtr(item)), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// A zero pointer from native code becomes null. Otherwise the entry is wrapped without
  /// ownership, so disposing the returned wrapper never deletes the native entry.
  /// </summary>
  public CInventoryCatalogEntry Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CInventoryCatalogEntryList_Get__SWIG_0(swigCPtr, index);
    CInventoryCatalogEntry ret = (cPtr == IntPtr.Zero) ? null : new CInventoryCatalogEntry(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload that writes the entry into a native pointer-to-pointer slot and reports success or
  /// failure through Result instead of returning the entry.
  /// </summary>
  public Result Get(int index, SWIGTYPE_p_p_Obratia__Dib__CInventoryCatalogEntry item) { Result ret = new Result(ModulePINVOKE.CInventoryCatalogEntryList_Get__SWIG_1(swigCPtr, index, SWIGTYPE_p_p_Obratia__Dib__CInventoryCatalogEntry.getCPtr(item)), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public CInventoryCatalogEntry GetFirst() {
    IntPtr cPtr = ModulePINVOKE.CInventoryCatalogEntryList_GetFirst(swigCPtr);
    CInventoryCatalogEntry ret = (cPtr == IntPtr.Zero) ? null : new CInventoryCatalogEntry(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CInventoryCatalogEntry GetLast() {
    IntPtr cPtr = ModulePINVOKE.CInventoryCatalogEntryList_GetLast(swigCPtr);
    CInventoryCatalogEntry ret = (cPtr == IntPtr.Zero) ? null : new CInventoryCatalogEntry(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Set(int index, CInventoryCatalogEntry item) { Result ret = new Result(ModulePINVOKE.CInventoryCatalogEntryList_Set(swigCPtr, index, CInventoryCatalogEntry.getCPtr(item)), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public int IndexOf(CInventoryCatalogEntry item) { int ret = ModulePINVOKE.CInventoryCatalogEntryList_IndexOf(swigCPtr, CInventoryCatalogEntry.getCPtr(item)); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public bool Contains(CInventoryCatalogEntry item) { bool ret = ModulePINVOKE.CInventoryCatalogEntryList_Contains(swigCPtr, CInventoryCatalogEntry.getCPtr(item)); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Result Remove(int index) { Result ret = new Result(ModulePINVOKE.CInventoryCatalogEntryList_Remove(swigCPtr, index), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Result RemoveItem(CInventoryCatalogEntry item) { Result ret = new Result(ModulePINVOKE.CInventoryCatalogEntryList_RemoveItem(swigCPtr, CInventoryCatalogEntry.getCPtr(item)), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public bool IsEmpty() { bool ret = ModulePINVOKE.CInventoryCatalogEntryList_IsEmpty(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Enqueue and Dequeue, and Push and Pop, act on this same native list; which end each one uses
  /// is decided natively.
  /// </summary>
  public Result Enqueue(CInventoryCatalogEntry item) { Result ret = new Result(ModulePINVOKE.CInventoryCatalogEntryList_Enqueue(swigCPtr, CInventoryCatalogEntry.getCPtr(item)), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Returns null when native code hands back a zero pointer. A non-null entry is wrapped without
  /// ownership.
  /// </summary>
  public CInventoryCatalogEntry Dequeue() {
    IntPtr cPtr = ModulePINVOKE.CInventoryCatalogEntryList_Dequeue(swigCPtr);
    CInventoryCatalogEntry ret = (cPtr == IntPtr.Zero) ? null : new CInventoryCatalogEntry(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Push(CInventoryCatalogEntry item) { Result ret = new Result(ModulePINVOKE.CInventoryCatalogEntryList_Push(swigCPtr, CInventoryCatalogEntry.getCPtr(item)), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public CInventoryCatalogEntry Pop() {
    IntPtr cPtr = ModulePINVOKE.CInventoryCatalogEntryList_Pop(swigCPtr);
    CInventoryCatalogEntry ret = (cPtr == IntPtr.Zero) ? null : new CInventoryCatalogEntry(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() { ModulePINVOKE.CInventoryCatalogEntryList_Reverse(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); }
  public void Clear() { ModulePINVOKE.CInventoryCatalogEntryList_Clear(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// The enumerator wrapper does not own its native object, so disposing it leaves the enumerator
  /// to native code.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CInventoryCatalogEntry_t GetEnumerator() {
    IntPtr cPtr = ModulePINVOKE.CInventoryCatalogEntryList_GetEnumerator(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CInventoryCatalogEntry_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CInventoryCatalogEntry_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reset, MoveNext and GetCurrent pass only this list's handle, so any cursor position they use
  /// is kept by the native list itself and is shared by every caller of this wrapper.
  /// </summary>
  public void Reset() { ModulePINVOKE.CInventoryCatalogEntryList_Reset(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); }
  public bool MoveNext() { bool ret = ModulePINVOKE.CInventoryCatalogEntryList_MoveNext(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public CInventoryCatalogEntry GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CInventoryCatalogEntryList_GetCurrent__SWIG_0(swigCPtr);
    CInventoryCatalogEntry ret = (cPtr == IntPtr.Zero) ? null : new CInventoryCatalogEntry(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pointer-to-pointer overload of GetCurrent that reports its outcome through an owning Result.
  /// </summary>
  public Result GetCurrent(SWIGTYPE_p_p_Obratia__Dib__CInventoryCatalogEntry item) { Result ret = new Result(ModulePINVOKE.CInventoryCatalogEntryList_GetCurrent__SWIG_2(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CInventoryCatalogEntry.getCPtr(item)), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The comparer is a native function pointer taking two entry pointers and returning long; a
  /// managed delegate cannot be passed here directly.
  /// </summary>
  public void Sort(SWIGTYPE_p_f_p_Obratia__Dib__CInventoryCatalogEntry_p_Obratia__Dib__CInventoryCatalogEntry__long compare) { ModulePINVOKE.CInventoryCatalogEntryList_Sort(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__CInventoryCatalogEntry_p_Obratia__Dib__CInventoryCatalogEntry__long.getCPtr(compare)); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// The returned array wrapper is not owning, so disposing it leaves the native array alone.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CInventoryCatalogEntry_t ToArray() {
    IntPtr cPtr = ModulePINVOKE.CInventoryCatalogEntryList_ToArray(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CInventoryCatalogEntry_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CInventoryCatalogEntry_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() { uint ret = ModulePINVOKE.CInventoryCatalogEntryList_GetCObjectType(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// IsType takes a type id such as the static Type below; GetCObjectType returns this object's own
  /// id.
  /// </summary>
  public virtual bool IsType(uint type) { bool ret = ModulePINVOKE.CInventoryCatalogEntryList_IsType(swigCPtr, type); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Returns the native hash. It is declared virtual rather than override, so it is called only
  /// through a CInventoryCatalogEntryList reference.
  /// </summary>
  public virtual int GetHashCode() { int ret = ModulePINVOKE.CInventoryCatalogEntryList_GetHashCode(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The string is wrapped as owning and passed through CString.AutoUpcast before the
  /// pending-exception check, so a queued exception can still be thrown after the string is built.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CInventoryCatalogEntryList_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release change a native reference count that GetReferences reports. Upcast methods
  /// elsewhere in this module call Acquire before they wrap a pointer as owning.
  /// </summary>
  public void Acquire() { ModulePINVOKE.CInventoryCatalogEntryList_Acquire(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); }
  public void Release() { ModulePINVOKE.CInventoryCatalogEntryList_Release(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); }
  public int GetReferences() { int ret = ModulePINVOKE.CInventoryCatalogEntryList_GetReferences(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Read once from native code when the class is initialized, and compared against IsType
  /// arguments.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CInventoryCatalogEntryList_Type_get();
}

}
