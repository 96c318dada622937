/*
 * Exposes a native list of CMpeg2ProgramAssociationSection objects to .NET by holding a handle to
 * it and forwarding each call through ModulePINVOKE. Every forwarding method has the same shape.
 * It makes the native call, wraps any returned pointer in a managed object, then rethrows any
 * exception the native side left pending, so native failures reach callers as .NET exceptions.
 * Element access, the queue and stack operations, sorting and the built-in cursor (Reset,
 * MoveNext, GetCurrent) all act on the one native list, so they share its contents and cursor
 * state. The ownership flag set at construction decides whether disposal deletes the native list.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implements CObject so the list can be passed where a generic object handle is expected, and
/// IDisposable so the native list can be released at a known point instead of waiting for the
/// finalizer.
/// </summary>
public class CMpeg2ProgramAssociationSectionList : CObject, IDisposable {
  /// <summary>
  /// Native pointer to the list. It becomes a zero handle once disposed, and after that every
  /// forwarding method passes a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list on disposal. It is protected so derived
  /// wrappers share and clear the same flag.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. Pass cMemoryOwn as false when something else deletes the
  /// native object; with true, Dispose deletes it.
  /// </summary>
  public CMpeg2ProgramAssociationSectionList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2ProgramAssociationSectionList obj) {
    // A null wrapper maps to a zero handle, which is how native calls receive a null argument, for
    // example from Add(null) or AddRange(null).
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called. It passes false because other managed objects may
  /// already have been finalized.
  /// </summary>
  ~CMpeg2ProgramAssociationSectionList() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native list is gone after Dispose(true), so the finalizer is suppressed and no second
    // pass runs.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps a finalizer and an explicit Dispose, or two threads, from both deleting the
    // native list.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so a repeated Dispose cannot delete the
          // same native list twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramAssociationSectionList(swigCPtr);
        }
        // The handle is zeroed even for a non-owning wrapper, so later Dispose calls do nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member, hidden from editors. It returns a handle to the native object's
  /// CObject interface pointer, which Upcast methods use to rewrap the same object as another type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2ProgramAssociationSectionList_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a new empty native list owned by this wrapper, then rethrows any error the native
  /// constructor left pending.
  /// </summary>
  public CMpeg2ProgramAssociationSectionList() : this(ModulePINVOKE.new_CMpeg2ProgramAssociationSectionList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Add(CMpeg2ProgramAssociationSection item) {
    // The native Result is wrapped with ownership, so its managed wrapper handles that native
    // result when disposed.
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Add(swigCPtr, CMpeg2ProgramAssociationSection.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddRange(CMpeg2ProgramAssociationSectionList list) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSectionList_AddRange(swigCPtr, CMpeg2ProgramAssociationSectionList.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Insert(int index, CMpeg2ProgramAssociationSection item) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Insert(swigCPtr, index, CMpeg2ProgramAssociationSection.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2ProgramAssociationSection Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Get__SWIG_0(swigCPtr, index);
    // A zero pointer from native code gives null. Otherwise the wrapper is marked as owning the
    // pointer, so disposing the returned item runs its own native cleanup, separate from the
    // list's.
    CMpeg2ProgramAssociationSection ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramAssociationSection(cPtr, true);
    // AutoUpcast takes the reference by ref, so it can swap in another wrapper for the same
    // object. It is called even when ret is null.
    CMpeg2ProgramAssociationSection.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Get(int index, out CMpeg2ProgramAssociationSection item) {
    // Allocates one pointer-sized unmanaged slot for the native side to write the found item into.
    IntPtr item_ptrvalue = Marshal.AllocHGlobal(global::System.IntPtr.Size);
    HandleRef item_ptr = new HandleRef(item_ptrvalue, item_ptrvalue);
    // The slot is zeroed first, so if the native call writes nothing, item comes back null instead
    // of being read from uninitialised memory.
    Marshal.WriteIntPtr(item_ptrvalue, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Get__SWIG_1(swigCPtr, index, item_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // The finally block runs even when a pending exception is rethrown, so the slot is always
      // freed and the out parameter is always assigned.
      IntPtr cPtr = Marshal.ReadIntPtr(item_ptrvalue);
      // The pointer is read out before the slot is freed, because reading after FreeHGlobal would
      // touch released memory.
      Marshal.FreeHGlobal(item_ptrvalue);
      if (cPtr == IntPtr.Zero) {
        item = null;
      }
      else {
        item = new CMpeg2ProgramAssociationSection(cPtr, true);
        CMpeg2ProgramAssociationSection.AutoUpcast(ref item);
      }
    }
  }

  /// <summary>
  /// Uses the same null and ownership handling as Get(int); GetLast does the same.
  /// </summary>
  public CMpeg2ProgramAssociationSection GetFirst() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_GetFirst(swigCPtr);
    CMpeg2ProgramAssociationSection ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramAssociationSection(cPtr, true);
    CMpeg2ProgramAssociationSection.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2ProgramAssociationSection GetLast() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_GetLast(swigCPtr);
    CMpeg2ProgramAssociationSection ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramAssociationSection(cPtr, true);
    CMpeg2ProgramAssociationSection.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Set(int index, CMpeg2ProgramAssociationSection item) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Set(swigCPtr, index, CMpeg2ProgramAssociationSection.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(CMpeg2ProgramAssociationSection item) {
    // The item is passed as its native pointer, so IndexOf, Contains and RemoveItem match on
    // whatever the native side compares, not on managed wrapper identity.
    int ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_IndexOf(swigCPtr, CMpeg2ProgramAssociationSection.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(CMpeg2ProgramAssociationSection item) {
    bool ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Contains(swigCPtr, CMpeg2ProgramAssociationSection.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Remove(int index) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Remove(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveItem(CMpeg2ProgramAssociationSection item) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSectionList_RemoveItem(swigCPtr, CMpeg2ProgramAssociationSection.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enqueue, Dequeue, Push and Pop work on the same native list as Add and Get, so items added
  /// here show up through indexing and GetCount.
  /// </summary>
  public Result Enqueue(CMpeg2ProgramAssociationSection item) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Enqueue(swigCPtr, CMpeg2ProgramAssociationSection.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2ProgramAssociationSection Dequeue() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Dequeue(swigCPtr);
    // Returns null when the native side hands back a zero pointer; otherwise it returns an owning
    // wrapper, as in Get(int).
    CMpeg2ProgramAssociationSection ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramAssociationSection(cPtr, true);
    CMpeg2ProgramAssociationSection.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Push(CMpeg2ProgramAssociationSection item) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Push(swigCPtr, CMpeg2ProgramAssociationSection.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2ProgramAssociationSection Pop() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Pop(swigCPtr);
    CMpeg2ProgramAssociationSection ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramAssociationSection(cPtr, true);
    CMpeg2ProgramAssociationSection.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2ProgramAssociationSectionEnumerator GetEnumerator() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_GetEnumerator(swigCPtr);
    // The enumerator wrapper is created without ownership, so disposing it never deletes the
    // native enumerator. The table's GetSections, by contrast, returns an owning one.
    CMpeg2ProgramAssociationSectionEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramAssociationSectionEnumerator(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reset, MoveNext and GetCurrent take no cursor argument, so the position lives in the native
  /// list itself and is shared by everyone iterating this list.
  /// </summary>
  public void Reset() {
    ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveNext() {
    bool ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2ProgramAssociationSection GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_GetCurrent__SWIG_0(swigCPtr);
    CMpeg2ProgramAssociationSection ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramAssociationSection(cPtr, true);
    CMpeg2ProgramAssociationSection.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetCurrent(out CMpeg2ProgramAssociationSection item) {
    // Follows the same pattern as Get(int, out). A zeroed unmanaged slot receives the native
    // write, and the finally block frees it and assigns item.
    IntPtr item_ptrvalue = Marshal.AllocHGlobal(global::System.IntPtr.Size);
    HandleRef item_ptr = new HandleRef(item_ptrvalue, item_ptrvalue);
    Marshal.WriteIntPtr(item_ptrvalue, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2ProgramAssociationSectionList_GetCurrent__SWIG_2(swigCPtr, item_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr cPtr = Marshal.ReadIntPtr(item_ptrvalue);
      Marshal.FreeHGlobal(item_ptrvalue);
      if (cPtr == IntPtr.Zero) {
        item = null;
      }
      else {
        item = new CMpeg2ProgramAssociationSection(cPtr, true);
        CMpeg2ProgramAssociationSection.AutoUpcast(ref item);
      }
    }
  }

  /// <summary>
  /// The comparison is a native function-pointer wrapper that takes two section pointers and
  /// returns long, so a managed delegate cannot be passed here directly.
  /// </summary>
  public void Sort(SWIGTYPE_p_f_p_Obratia__Dib__CMpeg2ProgramAssociationSection_p_Obratia__Dib__CMpeg2ProgramAssociationSection__long compare) {
    ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Sort(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__CMpeg2ProgramAssociationSection_p_Obratia__Dib__CMpeg2ProgramAssociationSection__long.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg2ProgramAssociationSection_t ToArray() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_ToArray(swigCPtr);
    // Returned without ownership, so this wrapper never frees the native array.
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg2ProgramAssociationSection_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CMpeg2ProgramAssociationSection_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code, which can be compared with the static Type field or tested with
  /// IsType.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode. Calls made through an
  /// object reference get the default managed hash, not this native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString. It returns an owning CString wrapper, while calls made through an
  /// object reference get the default .NET string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release change the native reference count that GetReferences reports. Upcast
  /// methods call Acquire before building an owning wrapper, so that wrapper has a reference of its
  /// own.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialised.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2ProgramAssociationSectionList_Type_get();
}

}
