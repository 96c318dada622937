/*
 * Wraps a native list of CValueT_long_t items behind a managed handle, and every method forwards
 * to a ModulePINVOKE call. The wrapper holds one native pointer in swigCPtr and an ownership flag.
 * Dispose, whether called directly or from the finalizer, deletes the native list only when that
 * flag is set, then zeroes the handle. After each native call the method checks
 * ModulePINVOKE.SWIGPendingException and throws what Retrieve returns, so when an error is pending
 * the caller gets an exception instead of the return value. The same object offers list, queue,
 * stack and cursor-style calls, plus Acquire and Release.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CInt32ListInherit : CObject, IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each platform call that receives it;
  /// Dispose swaps it for a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose must delete the native list; it is cleared just before the delete.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without calling native code; pass false for cMemoryOwn when
  /// something else frees the pointer, or Dispose will delete it.
  /// </summary>
  public CInt32ListInherit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers such as AddRange can pass null and the native
  /// side receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(CInt32ListInherit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only for wrappers never disposed explicitly, through the same delete-if-owned path.
  /// </summary>
  ~CInt32ListInherit() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native list is already released or was never owned, so finalization would have nothing
    // left to do.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps an explicit Dispose and another caller from both running the
    // check-delete-clear sequence.
    lock(this) {
      // A zero handle means already disposed, or wrapped from a null pointer; later Dispose calls
      // then do nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CInt32ListInherit(swigCPtr);
        }
        // The handle is zeroed whether or not the list was owned, so any method called afterwards
        // passes a null native pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from the editor; returns the native pointer for this object's CObject part, which
  /// Upcast methods such as CInterlacedPixelBufferDataReference.Upcast wrap after calling Acquire.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() { return new HandleRef(this, ModulePINVOKE.CInt32ListInherit_CObject_GetInterfaceCPtr(swigCPtr.Handle)); }

  /// <summary>
  /// Creates the native list and takes ownership (true), then throws if native construction left an
  /// error pending.
  /// </summary>
  public CInt32ListInherit() : this(ModulePINVOKE.new_CInt32ListInherit(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CInt32ListInherit_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The item goes in as its native pointer; the returned Result is wrapped with ownership true.
  /// </summary>
  public Result Add(SWIGTYPE_p_Obratia__Dib__CValueT_long_t item) {
    Result ret = new Result(ModulePINVOKE.CInt32ListInherit_Add(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_long_t.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The other list is passed through getCPtr, so a null list reaches native code as a zero
  /// pointer.
  /// </summary>
  public Result AddRange(CInt32ListInherit list) {
    Result ret = new Result(ModulePINVOKE.CInt32ListInherit_AddRange(swigCPtr, CInt32ListInherit.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Insert(int index, SWIGTYPE_p_Obratia__Dib__CValueT_long_t item) {
    Result ret = new Result(ModulePINVOKE.CInt32ListInherit_Insert(swigCPtr, index, SWIGTYPE_p_Obratia__Dib__CValueT_long_t.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned wrapper is built with ownership false; a zero native pointer becomes null rather
  /// than a wrapper over nothing.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CValueT_long_t Get(int index) {
    IntPtr cPtr = ModulePINVOKE.CInt32ListInherit_Get__SWIG_0(swigCPtr, index);
    SWIGTYPE_p_Obratia__Dib__CValueT_long_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_long_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload passes a pointer-to-pointer argument for the native side to fill and returns the
  /// Result instead of the item.
  /// </summary>
  public Result Get(int index, SWIGTYPE_p_p_Obratia__Dib__CValueT_long_t item) {
    Result ret = new Result(ModulePINVOKE.CInt32ListInherit_Get__SWIG_1(swigCPtr, index, SWIGTYPE_p_p_Obratia__Dib__CValueT_long_t.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetFirst and GetLast follow the same rule as Get(int): a non-owning wrapper, or null for a
  /// zero pointer.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CValueT_long_t GetFirst() {
    IntPtr cPtr = ModulePINVOKE.CInt32ListInherit_GetFirst(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CValueT_long_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_long_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CValueT_long_t GetLast() {
    IntPtr cPtr = ModulePINVOKE.CInt32ListInherit_GetLast(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CValueT_long_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_long_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Set(int index, SWIGTYPE_p_Obratia__Dib__CValueT_long_t item) {
    Result ret = new Result(ModulePINVOKE.CInt32ListInherit_Set(swigCPtr, index, SWIGTYPE_p_Obratia__Dib__CValueT_long_t.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is returned unchanged.
  /// </summary>
  public int IndexOf(SWIGTYPE_p_Obratia__Dib__CValueT_long_t item) {
    int ret = ModulePINVOKE.CInt32ListInherit_IndexOf(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_long_t.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(SWIGTYPE_p_Obratia__Dib__CValueT_long_t item) {
    bool ret = ModulePINVOKE.CInt32ListInherit_Contains(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_long_t.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes by position, whereas RemoveItem matches by the item's native pointer.
  /// </summary>
  public Result Remove(int index) {
    Result ret = new Result(ModulePINVOKE.CInt32ListInherit_Remove(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveItem(SWIGTYPE_p_Obratia__Dib__CValueT_long_t item) {
    Result ret = new Result(ModulePINVOKE.CInt32ListInherit_RemoveItem(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_long_t.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CInt32ListInherit_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Enqueue(SWIGTYPE_p_Obratia__Dib__CValueT_long_t item) {
    Result ret = new Result(ModulePINVOKE.CInt32ListInherit_Enqueue(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_long_t.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Dequeue and Pop also return wrappers built with ownership false, or null when native code
  /// returns a zero pointer.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CValueT_long_t Dequeue() {
    IntPtr cPtr = ModulePINVOKE.CInt32ListInherit_Dequeue(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CValueT_long_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_long_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Push(SWIGTYPE_p_Obratia__Dib__CValueT_long_t item) {
    Result ret = new Result(ModulePINVOKE.CInt32ListInherit_Push(swigCPtr, SWIGTYPE_p_Obratia__Dib__CValueT_long_t.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CValueT_long_t Pop() {
    IntPtr cPtr = ModulePINVOKE.CInt32ListInherit_Pop(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CValueT_long_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_long_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    ModulePINVOKE.CInt32ListInherit_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CInt32ListInherit_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a separate enumerator wrapper, non-owning, or null on a zero pointer; the
  /// Reset/MoveNext/GetCurrent calls below do not go through it.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_long_t_t GetEnumerator() {
    IntPtr cPtr = ModulePINVOKE.CInt32ListInherit_GetEnumerator(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_long_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CValueT_long_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reset, MoveNext and GetCurrent pass only the list pointer, so any cursor position they keep
  /// lives in the native list and is shared by everyone using that list.
  /// </summary>
  public void Reset() {
    ModulePINVOKE.CInt32ListInherit_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveNext() {
    bool ret = ModulePINVOKE.CInt32ListInherit_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CValueT_long_t GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CInt32ListInherit_GetCurrent__SWIG_0(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CValueT_long_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueT_long_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as GetCurrent() but the native side fills the pointer-to-pointer argument and a Result is
  /// returned.
  /// </summary>
  public Result GetCurrent(SWIGTYPE_p_p_Obratia__Dib__CValueT_long_t item) {
    Result ret = new Result(ModulePINVOKE.CInt32ListInherit_GetCurrent__SWIG_2(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CValueT_long_t.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The comparer is a wrapped native function pointer taking two CValue&lt;long&gt; pointers and
  /// returning long, not a managed delegate.
  /// </summary>
  public void Sort(SWIGTYPE_p_f_p_Obratia__Dib__CValue__long___p_Obratia__Dib__CValue__long____long compare) {
    ModulePINVOKE.CInt32ListInherit_Sort(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__CValue__long___p_Obratia__Dib__CValue__long____long.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a non-owning array wrapper, or null when native code returns a zero pointer.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_long_t_t ToArray() {
    IntPtr cPtr = ModulePINVOKE.CInt32ListInherit_ToArray(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_long_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__CValueT_long_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type id read once at class initialisation; GetCObjectType and IsType work with values
  /// of this kind.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CInt32ListInherit_Type_get();
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CInt32ListInherit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CInt32ListInherit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual instead of override, so a call through an object reference reaches
  /// object.GetHashCode; only calls typed as this class get the native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CInt32ListInherit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native string is wrapped with ownership true and passed by reference to CString.AutoUpcast
  /// before the pending-error check; like GetHashCode, this is not an override.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CInt32ListInherit_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward to native reference-count calls; Upcast methods
  /// call Acquire before wrapping a pointer they will own.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CInt32ListInherit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CInt32ListInherit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CInt32ListInherit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
