/*
 * Wraps a native array of CBwfTrack objects in a managed class. Every member passes the native
 * handle held in swigCPtr to a ModulePINVOKE entry point and, right after the call, rethrows any
 * exception the native side left pending. Elements come back as new CBwfTrack wrappers that own
 * their native pointer, or as null when the native side yields a zero pointer. The handle is set
 * once at construction and cleared by Dispose or the finalizer, which delete the native array only
 * when swigCMemOwn is true; calls made after that pass a zero handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CBwfTrackArray : CObject, IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable for the length of each native call; it holds a zero
  /// handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposal must delete the native array; it is cleared before the delete so a second
  /// pass cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  public CBwfTrackArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side receives a null pointer rather than
  /// this method throwing.
  /// </summary>
  public static HandleRef getCPtr(CBwfTrackArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CBwfTrackArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The finalizer and explicit paths do the same work. The lock and the zero check make repeat
  /// calls no-ops once the handle is cleared, and a non-owning wrapper only forgets its pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBwfTrackArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Returns the same native object seen through its CObject interface pointer, with this wrapper
    // as the HandleRef wrapper.
    return new HandleRef(this, ModulePINVOKE.CBwfTrackArray_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a new native array from size and owns it; the pending-exception check runs after the
  /// handle is stored, so a failed native constructor throws from here.
  /// </summary>
  public CBwfTrackArray(int size) : this(ModulePINVOKE.new_CBwfTrackArray(size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CBwfTrackArray_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CBwfTrack Get(int index) {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfTrackArray_Get__SWIG_0(swigCPtr, index);
    // Each call builds a fresh owning wrapper, so two Get calls for one index give two distinct
    // managed objects.
    CBwfTrack ret = (cPtr == global::System.IntPtr.Zero) ? null : new CBwfTrack(cPtr, true);
    CBwfTrack.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Get(int index, out CBwfTrack item) {
    // Unmanaged slot for the native out-pointer, zeroed first so that a slot the native call
    // leaves untouched reads back as null.
    global::System.IntPtr tempItem = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tempItemRef = new HandleRef(tempItem, tempItem);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(tempItem, global::System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CBwfTrackArray_Get__SWIG_1(swigCPtr, index, tempItemRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      global::System.IntPtr tempItem_h = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(tempItem);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(tempItem);
      if (tempItem_h == global::System.IntPtr.Zero) {
        item = null;
      } else
      {
        item = new CBwfTrack(tempItem_h, true);
        CBwfTrack.AutoUpcast(ref item);
      }
    }
  }

  public Result Set(int index, CBwfTrack value) {
    // A null value reaches the native Set as a null pointer through getCPtr; the returned Result
    // wrapper owns its native object.
    Result ret = new Result(ModulePINVOKE.CBwfTrackArray_Set(swigCPtr, index, CBwfTrack.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(CBwfTrack item) {
    int ret = ModulePINVOKE.CBwfTrackArray_IndexOf(swigCPtr, CBwfTrack.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(CBwfTrack item) {
    bool ret = ModulePINVOKE.CBwfTrackArray_Contains(swigCPtr, CBwfTrack.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    ModulePINVOKE.CBwfTrackArray_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Sort(SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfTrack_p_q_const__Obratia__Dib__CBwfTrack__int compare) {
    ModulePINVOKE.CBwfTrackArray_Sort(swigCPtr, SWIGTYPE_p_f_p_q_const__Obratia__Dib__CBwfTrack_p_q_const__Obratia__Dib__CBwfTrack__int.getCPtr(compare));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfTrack_t GetEnumerator() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfTrackArray_GetEnumerator(swigCPtr);
    // Wrapped with a false ownership argument, unlike the elements returned by Get, which are
    // wrapped as owning.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfTrack_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CBwfTrack_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CBwfTrackArray_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CBwfTrackArray_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides object.GetHashCode; a call through an object
  /// reference still gets the managed default.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CBwfTrackArray_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a CString, not a string, and hides object.ToString, so string formatting through
  /// object does not reach this method.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CBwfTrackArray_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CBwfTrackArray_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CBwfTrackArray_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CBwfTrackArray_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is first initialized; it can be compared with
  /// GetCObjectType or passed to IsType.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CBwfTrackArray_Type_get();
}

}
