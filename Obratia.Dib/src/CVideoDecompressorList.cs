/*
 * Wraps a native list of video decompressors so managed code can use it as a list, queue, stack or
 * cursor over one native object. Each method passes the stored native pointer to a matching
 * ModulePINVOKE entry, then rethrows in managed code any exception the native side left pending.
 * Returned decompressors come back as new wrappers that own their pointer. The native list is
 * deleted once, by Dispose or the finalizer, and only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CVideoDecompressorList : CObject, IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable for the length of each native call; once disposed
  /// it holds a zero pointer, and later calls pass that zero pointer on.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposal must delete the native list; it is cleared before the delete, so a second
  /// Dispose or the finalizer will not delete again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Makes no native call: it wraps an existing pointer, and the caller decides whether this
  /// wrapper deletes it.
  /// </summary>
  public CVideoDecompressorList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so for example AddRange(null) hands the native side a
  /// null pointer instead of throwing here.
  /// </summary>
  public static HandleRef getCPtr(CVideoDecompressorList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer takes the same path as Dispose; Dispose(bool) never reads the disposing flag, so
  /// an owned native list is freed either way.
  /// </summary>
  ~CVideoDecompressorList() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes disposal across threads, so the check of the handle, the clearing of the
    // flag and the delete act as one step.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoDecompressorList(swigCPtr);
        }
        // The handle is zeroed even when the wrapper does not own it, so a non-owning wrapper only
        // forgets the pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // This reads the raw Handle rather than passing the HandleRef; the returned pointer is wrapped
    // with this object as its keeper.
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorList_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a new native list that this wrapper owns and deletes on disposal.
  /// </summary>
  public CVideoDecompressorList() : this(ModulePINVOKE.new_CVideoDecompressorList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CVideoDecompressorList_GetCount(swigCPtr);
    // Every call reads the native result first and then checks the pending-exception flag, so a
    // native failure surfaces as a managed throw and the value already read is discarded.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Add(CVideoDecompressor item) {
    // The Result wrapper is created with ownership set before the pending check, so when an
    // exception is thrown that Result is never handed back.
    Result ret = new Result(ModulePINVOKE.CVideoDecompressorList_Add(swigCPtr, CVideoDecompressor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddRange(CVideoDecompressorList list) {
    Result ret = new Result(ModulePINVOKE.CVideoDecompressorList_AddRange(swigCPtr, CVideoDecompressorList.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Insert(int index, CVideoDecompressor item) {
    Result ret = new Result(ModulePINVOKE.CVideoDecompressorList_Insert(swigCPtr, index, CVideoDecompressor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVideoDecompressor Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorList_Get__SWIG_0(swigCPtr, index);
    // A zero pointer becomes null; any other pointer gets an owning wrapper, which AutoUpcast
    // receives by ref and may replace.
    CVideoDecompressor ret = (cPtr == IntPtr.Zero) ? null : new CVideoDecompressor(cPtr, true);
    CVideoDecompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Get(int index, out CVideoDecompressor item) {
    // Allocates an unmanaged 8-byte slot, wide enough for a pointer, into which the native call
    // writes the item it finds.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef iplusptr = new HandleRef(cPtr, cPtr);

    // The slot is zeroed first, so if the native side writes nothing the out value comes out null.
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);

    try{
    Result ret = new Result(ModulePINVOKE.CVideoDecompressorList_Get__SWIG_1(swigCPtr, index, iplusptr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    }
    finally{
    // Running in finally means the slot is freed and item is assigned even when a pending
    // exception is thrown, as an out parameter requires.
    IntPtr tmpptr = Marshal.ReadIntPtr(cPtr);
    Marshal.FreeHGlobal(cPtr);

    if(tmpptr == IntPtr.Zero){
    item = null;
    }
    else{
    item = new CVideoDecompressor(tmpptr, true);
    CVideoDecompressor.AutoUpcast(ref item);
    }
    }
  }

  public CVideoDecompressor GetFirst() {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorList_GetFirst(swigCPtr);
    CVideoDecompressor ret = (cPtr == IntPtr.Zero) ? null : new CVideoDecompressor(cPtr, true);
    CVideoDecompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVideoDecompressor GetLast() {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorList_GetLast(swigCPtr);
    CVideoDecompressor ret = (cPtr == IntPtr.Zero) ? null : new CVideoDecompressor(cPtr, true);
    CVideoDecompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Set(int index, CVideoDecompressor item) {
    Result ret = new Result(ModulePINVOKE.CVideoDecompressorList_Set(swigCPtr, index, CVideoDecompressor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(CVideoDecompressor item) {
    int ret = ModulePINVOKE.CVideoDecompressorList_IndexOf(swigCPtr, CVideoDecompressor.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(CVideoDecompressor item) {
    bool ret = ModulePINVOKE.CVideoDecompressorList_Contains(swigCPtr, CVideoDecompressor.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Remove(int index) {
    Result ret = new Result(ModulePINVOKE.CVideoDecompressorList_Remove(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveItem(CVideoDecompressor item) {
    Result ret = new Result(ModulePINVOKE.CVideoDecompressorList_RemoveItem(swigCPtr, CVideoDecompressor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CVideoDecompressorList_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enqueue/Dequeue and Push/Pop are separate native entry points on the same list; which end each
  /// one uses is decided on the native side.
  /// </summary>
  public Result Enqueue(CVideoDecompressor item) {
    Result ret = new Result(ModulePINVOKE.CVideoDecompressorList_Enqueue(swigCPtr, CVideoDecompressor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVideoDecompressor Dequeue() {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorList_Dequeue(swigCPtr);
    CVideoDecompressor ret = (cPtr == IntPtr.Zero) ? null : new CVideoDecompressor(cPtr, true);
    CVideoDecompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Push(CVideoDecompressor item) {
    Result ret = new Result(ModulePINVOKE.CVideoDecompressorList_Push(swigCPtr, CVideoDecompressor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVideoDecompressor Pop() {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorList_Pop(swigCPtr);
    CVideoDecompressor ret = (cPtr == IntPtr.Zero) ? null : new CVideoDecompressor(cPtr, true);
    CVideoDecompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    ModulePINVOKE.CVideoDecompressorList_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CVideoDecompressorList_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoDecompressor_t GetEnumerator() {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorList_GetEnumerator(swigCPtr);
    // The enumerator is wrapped with ownership false, so disposing it leaves the native enumerator
    // in place.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoDecompressor_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CVideoDecompressor_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The cursor is reached through this list's pointer alone, so every wrapper of the same native
  /// list shares it; the calls go Reset, then MoveNext until it returns false, with GetCurrent
  /// after each true.
  /// </summary>
  public void Reset() {
    ModulePINVOKE.CVideoDecompressorList_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveNext() {
    bool ret = ModulePINVOKE.CVideoDecompressorList_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVideoDecompressor GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorList_GetCurrent__SWIG_0(swigCPtr);
    CVideoDecompressor ret = (cPtr == IntPtr.Zero) ? null : new CVideoDecompressor(cPtr, true);
    CVideoDecompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetCurrent(out CVideoDecompressor item) {
    // Uses the same zeroed 8-byte out-slot and finally-block pattern as Get(int, out).
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef iplusptr = new HandleRef(cPtr, cPtr);

    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);

    try{
    Result ret = new Result(ModulePINVOKE.CVideoDecompressorList_GetCurrent__SWIG_2(swigCPtr, iplusptr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    }
    finally{
    IntPtr tmpptr = Marshal.ReadIntPtr(cPtr);
    Marshal.FreeHGlobal(cPtr);

    if(tmpptr == IntPtr.Zero){
    item = null;
    }
    else{
    item = new CVideoDecompressor(tmpptr, true);
    CVideoDecompressor.AutoUpcast(ref item);
    }
    }
  }

  public void Sort(SWIGTYPE_p_f_p_Obratia__Dib__CVideoDecompressor_p_Obratia__Dib__CVideoDecompressor__long compare) {
    // The comparer is a wrapped native function pointer; a null comparer reaches the native sort
    // as a zero pointer.
    ModulePINVOKE.CVideoDecompressorList_Sort(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__CVideoDecompressor_p_Obratia__Dib__CVideoDecompressor__long.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVideoDecompressor_t ToArray() {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorList_ToArray(swigCPtr);
    // The array wrapper does not own its pointer, so disposing it leaves the native array alive.
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVideoDecompressor_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CVideoDecompressor_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVideoDecompressorList_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoDecompressorList_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// It is declared virtual rather than override, so it hides Object.GetHashCode: code that sees
  /// the list as object, such as a Dictionary key, uses the inherited hash instead.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVideoDecompressorList_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This hides Object.ToString rather than overriding it, so string formatting through object
  /// never calls it; the returned CString owns its pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CVideoDecompressorList_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release forward to native calls and never touch swigCMemOwn, so Dispose still
  /// deletes an owned list whatever GetReferences reports.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CVideoDecompressorList_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CVideoDecompressorList_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CVideoDecompressorList_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is first initialized; IsType takes type codes
  /// such as this one.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CVideoDecompressorList_Type_get();
}

}
