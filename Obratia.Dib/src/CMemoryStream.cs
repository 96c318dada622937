/*
 * Exposes a native in-memory stream through CStream's managed interface, forwarding each read,
 * write, seek and length call to a matching native function by pointer. The constructors create
 * the native stream empty, with a length, over a byte array or a slice of one, or over a raw
 * pointer. Each wrapper owns what it creates and deletes it on dispose. Most methods rethrow a
 * native error as a managed exception right after the call. Results come back either as Result
 * objects, with counts in out parameters, or as plain values.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMemoryStream : CStream {
  /// <summary>
  /// Hides the base field with this type's own pointer; the base class keeps the pointer returned
  /// by CMemoryStream_SWIGUpcast.
  /// </summary>
  internal new HandleRef swigCPtr;

  public CMemoryStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMemoryStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMemoryStream obj) {
    // A null stream maps to a zero handle, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is dropped before the native delete and the handle is zeroed after it, so repeated
    // calls reach the delete at most once. The lock keeps two threads from both passing these
    // checks.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMemoryStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMemoryStream dibObject) {
  }

  public static CMemoryStream Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    // Acquire runs before the wrapper is built with ownership set, so the returned stream passes
    // its own claim to the native delete rather than dibObject's.
    dibObject.Acquire();
    CMemoryStream cObject = new CMemoryStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref cObject);
    return cObject;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }


  /// <summary>
  /// Each constructor builds the native stream and wraps it with ownership before checking for a
  /// native error, so the wrapper already owns the pointer even when that check then throws.
  /// </summary>
  public CMemoryStream() : this(ModulePINVOKE.new_CMemoryStream__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMemoryStream(int length) : this(ModulePINVOKE.new_CMemoryStream__SWIG_1(length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMemoryStream(CByteArray buffer) : this(ModulePINVOKE.new_CMemoryStream__SWIG_2(CByteArray.getCPtr(buffer)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// offset and length are passed unchanged to the native constructor; no range check happens here.
  /// </summary>
  public CMemoryStream(CByteArray buffer, int offset, int length) : this(ModulePINVOKE.new_CMemoryStream__SWIG_3(CByteArray.getCPtr(buffer), offset, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// data goes to native code as a raw pointer; nothing here pins it, copies it or checks that
  /// length bytes are reachable from it.
  /// </summary>
  public CMemoryStream(int length, IntPtr data) : this(ModulePINVOKE.new_CMemoryStream__SWIG_4(length, data), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool CanRead() {
    bool returnValue = ModulePINVOKE.CMemoryStream_CanRead(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override bool CanSeek() {
    bool returnValue = ModulePINVOKE.CMemoryStream_CanSeek(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override bool CanWrite() {
    bool returnValue = ModulePINVOKE.CMemoryStream_CanWrite(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public CByteArray GetBuffer() {
    IntPtr cPtr = ModulePINVOKE.CMemoryStream_GetBuffer(swigCPtr);
    // A zero pointer becomes null; otherwise the returned CByteArray is created with ownership
    // set.
    CByteArray returnValue = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref returnValue);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public IntPtr GetData() {
    // The raw pointer is returned as is, without a wrapper, so no managed object tracks its
    // lifetime.
    IntPtr returnValue = ModulePINVOKE.CMemoryStream_GetData(swigCPtr);
    return returnValue;
  }

  public override long GetLength() {
    long returnValue = ModulePINVOKE.CMemoryStream_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override Result SetLength(long value) {
    // The native status is wrapped in an owning Result, and the pending check still runs
    // afterwards, so a failure can arrive either as a Result or as an exception.
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_SetLength(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override long GetAvailableLength() {
    long returnValue = ModulePINVOKE.CMemoryStream_GetAvailableLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override long GetPosition() {
    long returnValue = ModulePINVOKE.CMemoryStream_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override Result Read(IntPtr data, int length, out int bytesRead) {
    // length is the count requested; bytesRead, written by the native call through the out
    // parameter, is the count reported back.
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_Read__SWIG_0(swigCPtr, data, length, out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override Result Read(CByteArray array, out int bytesRead) {
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_Read__SWIG_1(swigCPtr, CByteArray.getCPtr(array), out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override int ReadByte() {
    int returnValue = ModulePINVOKE.CMemoryStream_ReadByte(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override Result Seek(long offset, CStream.SeekOrigin origin, out long position) {
    // The SeekOrigin value is cast to int for the native call, so its numeric values must match
    // what the native side expects; the resulting position comes back in position.
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_Seek(swigCPtr, offset, (int)origin, out position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override Result Write(IntPtr data, int length, out int bytesWritten) {
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_Write__SWIG_0(swigCPtr, data, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override Result Write(CByteArray buffer, out int bytesWritten) {
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_Write__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  /// <summary>
  /// Passes a single byte value and a count instead of a buffer; the native side decides what is
  /// done with the count.
  /// </summary>
  public Result Write(byte value, int length, out int bytesWritten) {
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_Write__SWIG_2(swigCPtr, value, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public override Result WriteByte(byte value, out int bytesWritten) {
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_WriteByte__SWIG_0(swigCPtr, value, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public CByteArray ToByteArray() {
    IntPtr cPtr = ModulePINVOKE.CMemoryStream_ToByteArray(swigCPtr);
    // Uses the same null and ownership handling as GetBuffer: a zero pointer gives null, otherwise
    // an owning CByteArray.
    CByteArray returnValue = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref returnValue);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }


  /// <summary>
  /// These overloads drop the out count and return only the native Result, so the caller gets no
  /// byte count from them.
  /// </summary>
  public Result Read(IntPtr data, int length) {
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_Read__SWIG_2_0(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public Result Read(CByteArray buffer) {
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_Read__SWIG_2_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }


  /// <summary>
  /// This overload overrides the base, while the three shorter Write overloads that follow are
  /// declared here without override.
  /// </summary>
  public override Result Write(CByteArray buffer, int offset, int length, out int bytesWritten) {
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_Write__SWIG_3_0(swigCPtr, CByteArray.getCPtr(buffer), offset, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public Result Write(IntPtr data, int length) {
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_Write__SWIG_3_1(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public Result Write(CByteArray buffer) {
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_Write__SWIG_3_2(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public Result Write(CByteArray buffer, int offset, int length) {
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_Write__SWIG_3_3(swigCPtr, CByteArray.getCPtr(buffer), offset, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }


  /// <summary>
  /// This single-byte write reports no count, unlike WriteByte(byte, out int), which also returns
  /// bytesWritten.
  /// </summary>
  public Result WriteByte(byte value) {
    Result returnValue = new Result(ModulePINVOKE.CMemoryStream_WriteByte__SWIG_1_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  /// <summary>
  /// Read once from native code during static initialization and fixed from then on.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMemoryStream_Type_get();
}

}
