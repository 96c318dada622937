/*
 * Wraps a native byte array object in a managed class that holds a handle to it and a flag saying
 * whether this wrapper must delete it. Constructors and static factories get a native pointer from
 * ModulePINVOKE and pass it to the (IntPtr, bool) constructor. Most other methods pass the stored
 * handle to a matching native function, then check SWIGPendingException and rethrow any error the
 * native side recorded. Disposal, whether explicit or through the finalizer, deletes the native
 * object only when the wrapper owns it, then zeroes the handle. Acquire, Release and GetReferences
 * work on a reference count kept on the native side.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CByteArray : CPoolObject, CObject, IDisposable {
  /// <summary>
  /// Native object handle; the HandleRef ties it to this wrapper so the wrapper cannot be collected
  /// while a native call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing this wrapper must delete the native object; false for wrappers that only
  /// borrow the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  public CByteArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives a zero handle for a null wrapper, so native functions receive a null pointer instead of
  /// the caller getting a NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CByteArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was never called, since Dispose() suppresses finalization.
  /// </summary>
  ~CByteArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops two threads from both seeing a non-zero handle and deleting the native object
  /// twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so a second Dispose cannot delete the
          // object again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CByteArray(swigCPtr);
        }
        // With a zero handle, any later Dispose call skips the whole block and does nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CPoolObject.GetInterfaceCPtr() {
    // Asks the native side for the CPoolObject interface pointer of this object, which may differ
    // from swigCPtr itself.
    return new HandleRef(this, ModulePINVOKE.CByteArray_CPoolObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CByteArray_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static new CByteArray Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }
    // Takes an extra native reference before wrapping the interface pointer as an owning wrapper,
    // so the new wrapper and the argument each hold a reference of their own.
    dibObject.Acquire();
    CByteArray result = new CByteArray(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties
  {
    get { return Module.DebugProperties.Create (this); }
  }

  public static void AutoUpcast(ref CByteArray dibObject) {
  }

  /// <summary>
  /// Wraps a region of a managed array; for example, offset 4 and length 10 start the native array
  /// at the fifth byte and cover ten bytes.
  /// </summary>
  public static void FromByteArray(byte[] bytedata, int offset, int length, out CByteArray byteArray) {
    GCHandle pinnedArray = GCHandle.Alloc(bytedata, GCHandleType.Pinned);
    IntPtr pointer = pinnedArray.AddrOfPinnedObject();
    // Calls the (IntPtr, int) constructor, so the pointer goes to new_CByteArray__SWIG_3 before
    // the pin is freed on the next line.
    byteArray = new CByteArray(pointer + offset, length);
    pinnedArray.Free();
  }

  public static void FromByteArray(byte[] bytedata, int length, out CByteArray byteArray) {
    GCHandle pinnedArray = GCHandle.Alloc(bytedata, GCHandleType.Pinned);
    IntPtr pointer = pinnedArray.AddrOfPinnedObject();
    byteArray = new CByteArray(pointer, length);
    pinnedArray.Free();
  }

  public static Result FromHexString(string string_, out CByteArray value) {
    // Eight bytes are enough for a pointer on both 32-bit and 64-bit processes; the native call
    // writes the new object's address here.
    IntPtr swig_ptrTo_value = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrTo_value_handle = new HandleRef(swig_ptrTo_value, swig_ptrTo_value);
    // Zero is written first so that, if the native call never sets a value, the finally block sees
    // zero and returns null.
    Marshal.WriteIntPtr(swig_ptrTo_value, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CByteArray_FromHexString(string_, swig_ptrTo_value_handle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally
    {
      // The finally block runs even when a pending exception is thrown, so the out parameter is
      // always assigned and the buffer is always freed.
      IntPtr value_ = Marshal.ReadIntPtr(swig_ptrTo_value);
      Marshal.FreeHGlobal(swig_ptrTo_value);
      if(value_ == IntPtr.Zero) {
        value = null;
      }
      else
      {
        value = new CByteArray(value_, true);
        AutoUpcast(ref value);
      }
    }
  }

  public CByteArray(int length, int alignment) : this(ModulePINVOKE.new_CByteArray__SWIG_0(length, alignment), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CByteArray(int length) : this(ModulePINVOKE.new_CByteArray__SWIG_1(length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null object_ is passed as a zero handle instead of dereferencing it.
  /// </summary>
  public CByteArray(int length, IntPtr data, CObject object_) : this(ModulePINVOKE.new_CByteArray__SWIG_2(length, data, (object_ == null) ? new HandleRef(null, IntPtr.Zero) : object_.GetInterfaceCPtr()), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CByteArray(IntPtr data, int length) : this(ModulePINVOKE.new_CByteArray__SWIG_3(data, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCapacity() {
    int ret = ModulePINVOKE.CByteArray_GetCapacity(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CByteArray_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLength(int value) {
    Result ret = new Result(ModulePINVOKE.CByteArray_SetLength(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntPtr GetData() {
    // This overload does not check SWIGPendingException, unlike the indexed GetData below.
    IntPtr ret = ModulePINVOKE.CByteArray_GetData__SWIG_0(swigCPtr);
    return ret;
  }

  public byte GetData(int index) {
    byte ret = ModulePINVOKE.CByteArray_GetData__SWIG_2(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning wrapper for the trimmed array, or null when the native call returns a
  /// zero pointer.
  /// </summary>
  public CByteArray Trim(int head, int tail) {
    IntPtr cPtr = ModulePINVOKE.CByteArray_Trim(swigCPtr, head, tail);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    ModulePINVOKE.CByteArray_Clear__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result Clear(int offset, int count) {
    Result ret = new Result(ModulePINVOKE.CByteArray_Clear__SWIG_1(swigCPtr, offset, count), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool StartsWith(IntPtr data, int length) {
    bool ret = ModulePINVOKE.CByteArray_StartsWith(swigCPtr, data, length);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CByteArray_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_SAFEARRAY ToSAFEARRAY() {
    IntPtr cPtr = ModulePINVOKE.CByteArray_ToSAFEARRAY(swigCPtr);
    // The wrapper is created with ownership false, so disposing it will not delete the native
    // array.
    SWIGTYPE_p_SAFEARRAY ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_SAFEARRAY(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CByteArray_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CByteArray_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CByteArray_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CByteArray_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CByteArray_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CByteArray_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialised; compare it with GetCObjectType or
  /// pass it to IsType.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CByteArray_Type_get();
}

}
