/*
 * Wraps a native buffered stream object in a managed class that forwards each of its stream
 * operations through ModulePINVOKE, passing the stored native handle. After each native call, any
 * exception the native side left pending is rethrown in managed code before a result is returned.
 * The instance keeps its own handle to the derived native object, while the base class gets the
 * pointer converted by CBufferedStream_SWIGUpcast. Dispose clears that handle before handing off
 * to the base disposal. Upcast builds a new owning wrapper around another object's interface
 * pointer after calling Acquire on that object.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
// : CWrappedStream
public class CBufferedStream : CWrappedStream {
  private HandleRef swigCPtr;

  /// <summary>
  /// The same native pointer is stored twice: the base class gets the upcast conversion, and this
  /// field keeps it unchanged so the derived native functions receive the derived pointer.
  /// </summary>
  public CBufferedStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CBufferedStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a handle with a zero pointer, so native calls get a null pointer instead
  /// of a managed null reference exception.
  /// </summary>
  public static HandleRef getCPtr(CBufferedStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The native delete runs only while this wrapper owns the memory. Clearing swigCMemOwn first and
  /// zeroing the handle afterwards make a second Dispose skip the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBufferedStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CBufferedStream dibObject) {
  }
  /// <summary>
  /// Null input returns null. Acquire is called before the new wrapper is created with ownership
  /// true, whose Dispose later calls the native delete.
  /// </summary>
  public static CBufferedStream Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CBufferedStream derivedObject = new CBufferedStream(dibObject.GetInterfaceCPtr().Handle, true);
    // AutoUpcast has an empty body, so the wrapper created above is returned as is.
    AutoUpcast(ref derivedObject);
    return derivedObject;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Capacity and count are passed to the native constructor unchanged. A pending native exception
  /// is thrown only after the wrapper has been constructed.
  /// </summary>
  public CBufferedStream(CStream stream, int capacity, int count) : this(ModulePINVOKE.new_CBufferedStream__SWIG_0(CStream.getCPtr(stream), capacity, count), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CBufferedStream(CStream stream, int capacity) : this(ModulePINVOKE.new_CBufferedStream__SWIG_1(CStream.getCPtr(stream), capacity), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CBufferedStream(CStream stream) : this(ModulePINVOKE.new_CBufferedStream__SWIG_2(CStream.getCPtr(stream)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
  public override Result Control(uint command, int length, IntPtr data) {
    // The Result is created as owner of the native value. If an exception is pending, that Result
    // is discarded and the exception is thrown instead.
    Result ret = new Result(ModulePINVOKE.CBufferedStream_Control(swigCPtr, command, length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public override bool CanRead() {
    bool ret = ModulePINVOKE.CBufferedStream_CanRead(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public override bool CanSeek() {
    bool ret = ModulePINVOKE.CBufferedStream_CanSeek(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public override bool CanWrite() {
    bool ret = ModulePINVOKE.CBufferedStream_CanWrite(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public override long GetLength() {
    long ret = ModulePINVOKE.CBufferedStream_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public override long GetPosition() {
    long ret = ModulePINVOKE.CBufferedStream_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  // out long position
  public override Result Seek(long offset, CStream.SeekOrigin origin, out long position) {
    // The origin enum is passed as an int. The native call sets position.
    Result ret = new Result(ModulePINVOKE.CBufferedStream_Seek(swigCPtr, offset, (int)origin, out position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  // out int bytesRead
  public override Result Read(IntPtr data, int length, out int bytesRead) {
    Result ret = new Result(ModulePINVOKE.CBufferedStream_Read(swigCPtr, data, length, out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  // out int bytesWritten
  public override Result Write(IntPtr data, int length, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CBufferedStream_Write(swigCPtr, data, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public override Result Flush() {
    Result ret = new Result(ModulePINVOKE.CBufferedStream_Flush(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public override void Close() {
    // Close returns nothing, so native failures surface only as the rethrown pending exception.
    ModulePINVOKE.CBufferedStream_Close(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
  public override bool IsDataAvailable() {
    bool ret = ModulePINVOKE.CBufferedStream_IsDataAvailable(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CBufferedStream_Type_get();
}
}
