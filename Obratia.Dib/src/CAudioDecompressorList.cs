/*
 * Wraps a native list of audio decompressor objects in a managed class whose methods all forward
 * through ModulePINVOKE to the list addressed by swigCPtr. Most methods make the native call, then
 * check ModulePINVOKE.SWIGPendingException and rethrow any exception the native side queued, so a
 * native failure surfaces as a managed throw after the call returns. Methods that return elements
 * wrap a nonzero pointer in a new CAudioDecompressor built with ownership true and return null for
 * a zero pointer. Dispose deletes the native list only when this wrapper owns it, and in every
 * case zeroes the pointer, after which the wrapper must not be used.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioDecompressorList : CObject, IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable for the length of
  /// each native call; Dispose sets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list. Dispose clears it before deleting, so a
  /// second Dispose cannot delete the same list twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose deletes the list or only
  /// forgets the pointer.
  /// </summary>
  public CAudioDecompressorList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioDecompressorList obj) {
    // A null wrapper maps to a zero handle, so passing null into any native call sends a null
    // pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAudioDecompressorList() {
    // The finalizer path passes false; Dispose(bool) does the same work either way, since it does
    // not read the flag.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finalizer is suppressed; even if Dispose runs again, the zero
    // handle makes it do nothing.
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps a user thread's Dispose and the finalizer's Dispose from deleting the list at
    // the same time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioDecompressorList(swigCPtr);
        }
        // Cleared whether or not the list was owned, so a wrapper that never owned its list also
        // stops referring to it.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for the pointer to this list's CObject interface; the Upcast methods of
    // other wrappers call this to build a typed wrapper over the same native object.
    return new HandleRef(this, ModulePINVOKE.CAudioDecompressorList_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a fresh native list that this wrapper owns, then rethrows any exception the native
  /// constructor queued.
  /// </summary>
  public CAudioDecompressorList() : this(ModulePINVOKE.new_CAudioDecompressorList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CAudioDecompressorList_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Add(CAudioDecompressor item) {
    // The returned Result is wrapped with ownership true; a null item reaches the native side as a
    // zero pointer through getCPtr.
    Result ret = new Result(ModulePINVOKE.CAudioDecompressorList_Add(swigCPtr, CAudioDecompressor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddRange(CAudioDecompressorList list) {
    // Passing null for list sends a zero pointer, as getCPtr maps null to a zero handle.
    Result ret = new Result(ModulePINVOKE.CAudioDecompressorList_AddRange(swigCPtr, CAudioDecompressorList.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Insert(int index, CAudioDecompressor item) {
    // The index is not checked here; any range rule is applied by the native side and reported
    // through the Result or a pending exception.
    Result ret = new Result(ModulePINVOKE.CAudioDecompressorList_Insert(swigCPtr, index, CAudioDecompressor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioDecompressor Get(int index) {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioDecompressorList_Get__SWIG_0(swigCPtr, index);
    // A zero pointer becomes null; otherwise the element is wrapped with ownership true.
    // AutoUpcast runs even when ret is null.
    CAudioDecompressor ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioDecompressor(cPtr, true);
    CAudioDecompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Get(int index, out CAudioDecompressor item) {
    // Eight bytes of unmanaged memory serve as the out slot, enough for a pointer on 32-bit and
    // 64-bit processes. It is set to zero first so that item comes out null if the native call
    // writes nothing.
    IntPtr item_markshelper = Marshal.AllocHGlobal(8);
    HandleRef item_Markshelper = new HandleRef(item_markshelper, item_markshelper);
    Marshal.WriteIntPtr(item_markshelper, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CAudioDecompressorList_Get__SWIG_1(swigCPtr, index, item_Markshelper), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr item_point = Marshal.ReadIntPtr(item_markshelper);
      Marshal.FreeHGlobal(item_markshelper);
      if (item_point == IntPtr.Zero)
        item = null;
      else {
        // A nonzero pointer written by the native call is wrapped with ownership true, like the
        // value-returning Get.
        item = new CAudioDecompressor(item_point, true);
        CAudioDecompressor.AutoUpcast(ref item);
      }
    }
  }

  public CAudioDecompressor GetFirst() {
    // A zero pointer from the native side yields null rather than an exception.
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioDecompressorList_GetFirst(swigCPtr);
    CAudioDecompressor ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioDecompressor(cPtr, true);
    CAudioDecompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioDecompressor GetLast() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioDecompressorList_GetLast(swigCPtr);
    CAudioDecompressor ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioDecompressor(cPtr, true);
    CAudioDecompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Set(int index, CAudioDecompressor item) {
    Result ret = new Result(ModulePINVOKE.CAudioDecompressorList_Set(swigCPtr, index, CAudioDecompressor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(CAudioDecompressor item) {
    // Returns the native index as is; no value is checked or mapped here.
    int ret = ModulePINVOKE.CAudioDecompressorList_IndexOf(swigCPtr, CAudioDecompressor.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(CAudioDecompressor item) {
    bool ret = ModulePINVOKE.CAudioDecompressorList_Contains(swigCPtr, CAudioDecompressor.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Remove(int index) {
    // Removes by position, unlike RemoveItem which locates the element by its native pointer.
    Result ret = new Result(ModulePINVOKE.CAudioDecompressorList_Remove(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveItem(CAudioDecompressor item) {
    Result ret = new Result(ModulePINVOKE.CAudioDecompressorList_RemoveItem(swigCPtr, CAudioDecompressor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CAudioDecompressorList_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Enqueue(CAudioDecompressor item) {
    // Enqueue, Dequeue, Push and Pop each forward to a native function of the same name; any
    // ordering rule is applied on the native side.
    Result ret = new Result(ModulePINVOKE.CAudioDecompressorList_Enqueue(swigCPtr, CAudioDecompressor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioDecompressor Dequeue() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioDecompressorList_Dequeue(swigCPtr);
    CAudioDecompressor ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioDecompressor(cPtr, true);
    CAudioDecompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Push(CAudioDecompressor item) {
    Result ret = new Result(ModulePINVOKE.CAudioDecompressorList_Push(swigCPtr, CAudioDecompressor.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioDecompressor Pop() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioDecompressorList_Pop(swigCPtr);
    CAudioDecompressor ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioDecompressor(cPtr, true);
    CAudioDecompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    ModulePINVOKE.CAudioDecompressorList_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CAudioDecompressorList_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioDecompressor_t GetEnumerator() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioDecompressorList_GetEnumerator(swigCPtr);
    // Unlike the element-returning methods, this wrapper is built with false as its second
    // argument.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioDecompressor_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioDecompressor_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reset, MoveNext and GetCurrent take no position argument, so the position they work on is kept
  /// inside the native list and shared by every caller of this wrapper.
  /// </summary>
  public void Reset() {
    ModulePINVOKE.CAudioDecompressorList_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveNext() {
    bool ret = ModulePINVOKE.CAudioDecompressorList_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioDecompressor GetCurrent() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioDecompressorList_GetCurrent__SWIG_0(swigCPtr);
    CAudioDecompressor ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioDecompressor(cPtr, true);
    CAudioDecompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetCurrent(out CAudioDecompressor item) {
    // Same out-slot pattern as Get(int, out): zero-filled eight-byte buffer, freed in finally,
    // null when the native side leaves it zero.
    IntPtr item_markshelper = Marshal.AllocHGlobal(8);
    HandleRef item_Markshelper = new HandleRef(item_markshelper, item_markshelper);
    Marshal.WriteIntPtr(item_markshelper, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CAudioDecompressorList_GetCurrent__SWIG_2(swigCPtr, item_Markshelper), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr item_point = Marshal.ReadIntPtr(item_markshelper);
      Marshal.FreeHGlobal(item_markshelper);
      if (item_point == IntPtr.Zero)
        item = null;
      else {
        item = new CAudioDecompressor(item_point, true);
        CAudioDecompressor.AutoUpcast(ref item);
      }
    }
  }

  public void Sort(SWIGTYPE_p_f_p_Obratia__Dib__CAudioDecompressor_p_Obratia__Dib__CAudioDecompressor__long compare) {
    // The comparer is a native function pointer wrapper, passed through its own getCPtr, so a null
    // comparer reaches the native side as zero.
    ModulePINVOKE.CAudioDecompressorList_Sort(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__CAudioDecompressor_p_Obratia__Dib__CAudioDecompressor__long.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CAudioDecompressor_t ToArray() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioDecompressorList_ToArray(swigCPtr);
    // As with GetEnumerator, the array wrapper is built with false as its second argument.
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CAudioDecompressor_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CAudioDecompressor_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAudioDecompressorList_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioDecompressorList_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode: only calls made through
  /// this type or a subclass reach the native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAudioDecompressorList_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioDecompressorList_ToString(swigCPtr);
    // The native string is wrapped as an owned CString, or null for a zero pointer.
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences work on the native reference count; the Upcast methods of
  /// other wrappers call Acquire before building an owning wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAudioDecompressorList_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAudioDecompressorList_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAudioDecompressorList_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is initialized, then shared by all instances.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CAudioDecompressorList_Type_get();
}

}
