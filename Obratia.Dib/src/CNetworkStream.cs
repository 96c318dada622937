/*
 * Presents a socket as a CStream, so stream-based code can read and write over a network
 * connection. The constructors combine a CSocket, an optional access mode and an optional type
 * code, and each creates a native stream that this wrapper owns. Capability queries, position,
 * available size, reads, writes and Close all forward to the native stream through the stored
 * pointer. Any exception raised natively is rethrown after the call returns. Read and Write report
 * the byte count through an out parameter alongside the returned Result.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CNetworkStream : CStream {
  private HandleRef swigCPtr;

  public CNetworkStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CNetworkStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CNetworkStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CNetworkStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CNetworkStream dibObject) {
  }

  public static CNetworkStream Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CNetworkStream re = new CNetworkStream(dibObject.GetInterfaceCPtr().Handle,true);
    AutoUpcast(ref re);
    return re;
  }

public Object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The values are bit flags: ReadWrite is 3, the bitwise OR of Read (1) and Write (2). They
  /// travel to native code as plain ints.
  /// </summary>
  public enum StreamAccess
      {
      		StreamAccessRead = 1,
      		StreamAccessWrite = 2,
      		StreamAccessReadWrite = 3,
      };

  
  /// <summary>
  /// The socket is passed as a raw handle, so a null socket reaches native code as a null pointer.
  /// </summary>
  public CNetworkStream(CSocket socket, StreamAccess access) : this(ModulePINVOKE.new_CNetworkStream__SWIG_0(CSocket.getCPtr(socket), (int)access), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A separate native entry point without an access argument is used, so the access mode is chosen
  /// natively.
  /// </summary>
  public CNetworkStream(CSocket socket) : this(ModulePINVOKE.new_CNetworkStream__SWIG_1(CSocket.getCPtr(socket)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The extra type value goes to native code unchanged, ahead of the socket and access mode.
  /// </summary>
  public CNetworkStream(uint type, CSocket socket, StreamAccess access) : this(ModulePINVOKE.new_CNetworkStream__SWIG_2(type, CSocket.getCPtr(socket), (int)access), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CNetworkStream(uint type, CSocket socket) : this(ModulePINVOKE.new_CNetworkStream__SWIG_3(type, CSocket.getCPtr(socket)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The check is made entirely by native code for the given type code; no comparison with the Type
  /// field happens in managed code.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CNetworkStream_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsDataAvailable() {
    bool ret = ModulePINVOKE.CNetworkStream_IsDataAvailable(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new owning CSocket wrapper around the returned pointer, or returns null
  /// when native code gives a zero pointer.
  /// </summary>
  public CSocket GetSocket() {
    IntPtr cPtr = ModulePINVOKE.CNetworkStream_GetSocket(swigCPtr);
    CSocket ret = (cPtr == IntPtr.Zero) ? null : new CSocket(cPtr, true);
    CSocket.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetPosition() {
    long ret = ModulePINVOKE.CNetworkStream_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool CanRead() {
    bool ret = ModulePINVOKE.CNetworkStream_CanRead(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool CanSeek() {
    bool ret = ModulePINVOKE.CNetworkStream_CanSeek(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool CanWrite() {
    bool ret = ModulePINVOKE.CNetworkStream_CanWrite(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared here as virtual rather than overriding a CStream member, so it can be called only
  /// through a CNetworkStream reference.
  /// </summary>
  public virtual int GetAvailableSize() {
    int ret = ModulePINVOKE.CNetworkStream_GetAvailableSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// data must point to at least count bytes of writable memory. read receives the byte count
  /// reported by native code.
  /// </summary>
  public override Result Read(IntPtr data, int count, out int read) {
    Result ret = new Result(ModulePINVOKE.CNetworkStream_Read__SWIG_0(swigCPtr, data, count, out read), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CByteArray buffer, out int read) {
    Result ret = new Result(ModulePINVOKE.CNetworkStream_Read__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), out read), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the override below, this overload takes an offset into data. It is not part of
  /// CStream's overridable set, so calls through a CStream reference never reach it.
  /// </summary>
  public Result Write(IntPtr data, int offset, int count, out int written) {
    Result ret = new Result(ModulePINVOKE.CNetworkStream_Write__SWIG_0(swigCPtr, data, offset, count, out written), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(IntPtr data, int count, out int written) {
    Result ret = new Result(ModulePINVOKE.CNetworkStream_Write__SWIG_1(swigCPtr, data, count, out written), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the byte array's native handle, so the data is written from its native storage without
  /// any managed copy here.
  /// </summary>
  public override Result Write(CByteArray buffer, out int written) {
    Result ret = new Result(ModulePINVOKE.CNetworkStream_Write__SWIG_2(swigCPtr, CByteArray.getCPtr(buffer), out written), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native stream and leaves the wrapper and its pointer in place; only Dispose
  /// clears swigCPtr and releases an owned native object.
  /// </summary>
  public override void Close() {
    ModulePINVOKE.CNetworkStream_Close(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly uint Type = ModulePINVOKE.CNetworkStream_Type_get();
}

}
