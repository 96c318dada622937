/*
 * Wraps a native resizable array of unsigned 32-bit values that also implements CObject. Every
 * call passes the pointer captured by the constructor to a ModulePINVOKE function and then
 * rethrows any exception the native side left pending, so native failures surface as managed
 * exceptions. List, stack and queue operations, lookups, type checks and reference counting all
 * run in native code; mutators report status through an owned Result rather than by throwing.
 * Pointers from GetData and Get(int) are non-owning views into the array's storage, and Dispose,
 * explicit or from the finalizer, frees the native array once when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

// -----------------------------------------------------------------------------
// An array of unsigned 32-bit values
// -----------------------------------------------------------------------------

public class CUInt32Array : CObject, System.IDisposable {
  /// <summary>
  /// Native array pointer; HandleRef keeps this wrapper reachable until each native call that uses
  /// it returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native array; cleared on the first Dispose so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Native type id read once at class initialization, for comparison with GetCObjectType or
  /// passing to IsType.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CUInt32Array_Type_get();

  /// <summary>
  /// Takes the pointer as given: with cMemoryOwn false the caller keeps responsibility for freeing
  /// the native array.
  /// </summary>
  public CUInt32Array(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native functions taking an array argument receive a null
  /// pointer.
  /// </summary>
  public static HandleRef getCPtr(CUInt32Array obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: disposing is false, but the native array is still freed if owned.
  /// </summary>
  ~CUInt32Array() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize after an explicit Dispose stops the finalizer from running the same cleanup
  /// again.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks so an explicit Dispose and any other Dispose pass cannot both delete; the handle is
  /// reset to zero afterwards, and only an owned pointer is passed to delete_CUInt32Array.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CUInt32Array(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Converts this array's pointer to its CObject interface pointer on the native side; Upcast
  /// methods of other wrappers use this pointer, and the attribute hides the member from editor
  /// completion.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CUInt32Array_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates and owns a native array with an initial capacity and a maximum capacity; the overload
  /// below supplies only the initial capacity to a separate native constructor.
  /// </summary>
  public CUInt32Array(int capacity, int maximum_capacity) : this(ModulePINVOKE.new_CUInt32Array__SWIG_0(capacity, maximum_capacity), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CUInt32Array(int capacity) : this(ModulePINVOKE.new_CUInt32Array__SWIG_1(capacity), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CUInt32Array_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsFull() {
    bool ret = ModulePINVOKE.CUInt32Array_IsFull(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = ModulePINVOKE.CUInt32Array_IsEmpty(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetCapacity() {
    int ret = ModulePINVOKE.CUInt32Array_GetCapacity(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CUInt32Array_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Failure to enlarge comes back in the owned Result, not as an exception, unless native code
  /// left one pending.
  /// </summary>
  public Result Grow() {
    Result ret = new Result(ModulePINVOKE.CUInt32Array_Grow(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(uint value) {
    int ret = ModulePINVOKE.CUInt32Array_IndexOf(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Add(uint value) {
    Result ret = new Result(ModulePINVOKE.CUInt32Array_Add(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Push(uint value) {
    Result ret = new Result(ModulePINVOKE.CUInt32Array_Push(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Enqueue(uint value) {
    Result ret = new Result(ModulePINVOKE.CUInt32Array_Enqueue(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Dequeue() {
    uint ret = ModulePINVOKE.CUInt32Array_Dequeue(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Insert(int insert_position, uint item) {
    Result ret = new Result(ModulePINVOKE.CUInt32Array_Insert(swigCPtr, insert_position, item), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper is created with ownership false, so it never frees the buffer; it points into
  /// storage the array owns and is only usable while the array exists; a zero pointer becomes null.
  /// </summary>
  public SWIGTYPE_p_unsigned_long GetData() {
    IntPtr cPtr = ModulePINVOKE.CUInt32Array_GetData(swigCPtr);
    SWIGTYPE_p_unsigned_long ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_long(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning pointer to the element at index; unlike the overload below it has no
  /// Result to report a bad index.
  /// </summary>
  public SWIGTYPE_p_unsigned_long Get(int index) {
    SWIGTYPE_p_unsigned_long ret = new SWIGTYPE_p_unsigned_long(ModulePINVOKE.CUInt32Array_Get__SWIG_0(swigCPtr, index), false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the element into value and reports success or failure through the returned Result.
  /// </summary>
  public Result Get(int index, out uint value) {
    Result ret = new Result(ModulePINVOKE.CUInt32Array_Get__SWIG_2(swigCPtr, index, out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Set(int index, uint value) {
    Result ret = new Result(ModulePINVOKE.CUInt32Array_Set(swigCPtr, index, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Remove(uint value) {
    Result ret = new Result(ModulePINVOKE.CUInt32Array_Remove(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveAt(int remove_position) {
    Result ret = new Result(ModulePINVOKE.CUInt32Array_RemoveAt(swigCPtr, remove_position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(uint value) {
    bool ret = ModulePINVOKE.CUInt32Array_Contains(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOfValue(uint value) {
    int ret = ModulePINVOKE.CUInt32Array_IndexOfValue(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CUInt32Array_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CUInt32Array_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so the hash and string come from native code only when
  /// called through this type.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CUInt32Array_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CUInt32Array_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release adjust the native reference count that GetReferences reports; callers must
  /// pair them.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CUInt32Array_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CUInt32Array_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CUInt32Array_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
