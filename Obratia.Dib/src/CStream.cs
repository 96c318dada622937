/*
 * Wraps a native stream object behind a handle and forwards each read, write, seek, query and
 * reference-count call to a matching ModulePINVOKE entry point. After every native call the
 * wrapper checks ModulePINVOKE.SWIGPendingException and rethrows whatever the native side queued,
 * so native errors surface as managed exceptions right after the call. Calls that return Result,
 * CString or similar wrap the returned native pointer in a new wrapper built with ownership true.
 * Ownership of the native stream itself is set by swigCMemOwn, and Dispose deletes the object only
 * when that flag is set.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CStream : CObject, System.IDisposable {
  /// <summary>
  /// Pointer to the native stream, paired with this wrapper; a HandleRef keeps the wrapper
  /// reachable until a native call that uses it returns. It is zero after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete, so that
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adds no reference on its own; cMemoryOwn alone decides whether later disposal deletes cPtr.
  /// </summary>
  public CStream(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CStream obj) {
    // A null wrapper maps to a zero handle, so native entry points receive a null pointer instead
    // of a NullReferenceException being thrown on the managed side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStream() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After explicit disposal the finalizer is suppressed, so Dispose(false) does not run again
    // later.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking serializes disposal, so two callers cannot both see a live owned handle and delete
    // it twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStream(swigCPtr);
        }
        // The handle is zeroed even when the object was not owned, so later calls pass a zero
        // pointer rather than one that may already be freed elsewhere.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for the interface pointer on each call and pairs it with this wrapper
    // to keep the wrapper alive during use.
    return new HandleRef(this, ModulePINVOKE.CStream_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Has an empty body, so after a call the reference still has the static type CStream.
  /// </summary>
  public static void AutoUpcast(ref CStream dibObject) {
  }

  public static CStream Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Adds a reference before the interface pointer is wrapped with ownership true, so the new
    // wrapper holds its own reference apart from dibObject's.
    dibObject.Acquire();
    CStream result = new CStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      // Builds a new object on every get, so the result reflects the stream's state at that
      // moment.
      return Module.DebugProperties.Create(this);
    }
  }

  public virtual bool IsType(uint type)
  {
    bool ret = ModulePINVOKE.CStream_IsType(swigCPtr, type);
    // Every method follows this pattern: the native call records any exception it raises, and the
    // exception is thrown only after the call has returned.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsDataAvailable()
  {
    bool ret = ModulePINVOKE.CStream_IsDataAvailable(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Control(uint command, int length, IntPtr data) {
    // command, length and data are passed through unchanged, and the native side decides what data
    // must point to.
    Result ret = new Result(ModulePINVOKE.CStream_Control(swigCPtr, command, length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool CanRead()
  {
    bool ret = ModulePINVOKE.CStream_CanRead(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool CanSeek()
  {
    bool ret = ModulePINVOKE.CStream_CanSeek(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool CanWrite()
  {
    bool ret = ModulePINVOKE.CStream_CanWrite(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetLength()
  {
    long ret = ModulePINVOKE.CStream_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetAvailableLength()
  {
    long ret = ModulePINVOKE.CStream_GetAvailableLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetLength(long length) {
    Result ret = new Result(ModulePINVOKE.CStream_SetLength(swigCPtr, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetPosition()
  {
    long ret = ModulePINVOKE.CStream_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Read(IntPtr data, int length, out int bytesRead) {
    // bytesRead is filled by the native call, so it can be smaller than length.
    Result ret = new Result(ModulePINVOKE.CStream_Read__SWIG_0(swigCPtr, data, length, out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Read(CByteArray buffer, out int bytesRead) {
    Result ret = new Result(ModulePINVOKE.CStream_Read__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int ReadByte()
  {
    int ret = ModulePINVOKE.CStream_ReadByte(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long Contains(IntPtr search_pattern, int search_pattern_length, long bytesToSearch)
  {
    long ret = ModulePINVOKE.CStream_Contains(swigCPtr, search_pattern, search_pattern_length, bytesToSearch);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each value is cast to int in Seek, so the native side receives 0, 1 or 2 directly.
  /// </summary>
  public enum SeekOrigin : int {
    Begin = 0,
    Current = 1,
    End = 2
  }

  public virtual Result Seek(long offset, CStream.SeekOrigin origin, out long position) {
    // position receives the native stream position after the seek.
    Result ret = new Result(ModulePINVOKE.CStream_Seek(swigCPtr, offset, (int)origin, out position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(IntPtr data, int length, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CStream_Write__SWIG_0(swigCPtr, data, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(CByteArray buffer, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CStream_Write__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// offset and length go to native code with no managed range check against the buffer.
  /// </summary>
  public virtual Result Write(CByteArray buffer, int offset, int length, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CStream_Write__SWIG_2(swigCPtr, CByteArray.getCPtr(buffer), offset, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteByte(byte value, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CStream_WriteByte__SWIG_0(swigCPtr, value, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Flush() {
    Result ret = new Result(ModulePINVOKE.CStream_Flush(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Close returns no Result, so failures can surface only as a pending exception.
  /// </summary>
  public virtual void Close() {
    ModulePINVOKE.CStream_Close(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload and the non-virtual Read, Write and WriteByte overloads after it report no byte
  /// count, so a short transfer can be seen only through the returned Result.
  /// </summary>
  public Result Read(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CStream_Read__SWIG_2(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CStream_Read__SWIG_3(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CStream_Write__SWIG_3(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CStream_Write__SWIG_4(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CByteArray buffer, int offset, int length) {
    Result ret = new Result(ModulePINVOKE.CStream_Write__SWIG_5(swigCPtr, CByteArray.getCPtr(buffer), offset, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result WriteByte(byte value) {
    Result ret = new Result(ModulePINVOKE.CStream_WriteByte__SWIG_1(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, at class initialization; it is the value to pass to IsType when
  /// testing for this stream type.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CStream_Type_get();

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CStream_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CStream_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CStream_ToString(swigCPtr);
    // A zero pointer gives null, and any other value is wrapped as an owned CString.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changes the native reference count; Upcast calls this on its source before it makes an owning
  /// wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CStream_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CStream_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the count as the native object reports it at the time of the call.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CStream_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
