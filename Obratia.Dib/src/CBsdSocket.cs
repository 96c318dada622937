/*
 * Wraps a native BSD-style socket so managed code can create, configure, bind, connect, listen,
 * accept, send and receive, each by a ModulePINVOKE call that passes the pointer held in swigCPtr.
 * After each call the wrapper checks SWIGPendingException and rethrows anything the native side
 * recorded, so native errors reach the caller as managed exceptions. Most operations return a
 * Result built around a native pointer that the Result then owns. Dispose zeroes swigCPtr, so any
 * call made after it passes a zero handle to the native side.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Keeps its own pointer alongside the base class's pointer, because the base receives the pointer
/// after conversion by CBsdSocket_SWIGUpcast, and the two values need not be equal.
/// </summary>
public class CBsdSocket : CSocket {
  /// <summary>
  /// Native pointer in this type's own view. HandleRef names this wrapper as its owner, which keeps
  /// the wrapper reachable for the length of each native call. Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  public CBsdSocket(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CBsdSocket_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so optional arguments such as a missing local address can go to
  /// native calls without a null check at each call site.
  /// </summary>
  public static HandleRef getCPtr(CBsdSocket obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock on this instance, the native object is deleted only when this wrapper owns it.
  /// swigCMemOwn is cleared before the delete, so a repeated Dispose skips it, and a zeroed handle
  /// skips the whole block. The handle is zeroed even when not owned, and then the base releases
  /// its own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBsdSocket(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Leaves the reference unchanged. Wrapping paths such as Upcast still call it, so every new
  /// wrapper passes through the same step.
  /// </summary>
  public static void AutoUpcast(ref CBsdSocket dibObject) {
  }

  /// <summary>
  /// Re-wraps a CObject as a CBsdSocket built from its interface pointer, or returns null for null.
  /// Acquire is called before creating a second wrapper with cMemoryOwn true over the same native
  /// object, so the new owner has its own hold and the original wrapper keeps its own.
  /// </summary>
  public static CBsdSocket Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    dibObject.Acquire();
    CBsdSocket dibDerivedObject = new CBsdSocket(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibDerivedObject);
    return dibDerivedObject;
  }

  /// <summary>
  /// Hides the inherited property so the debug view is created for this type.
  /// </summary>
  public new object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates a new native socket, passing the enum values as raw ints. For example,
  /// SocketTypeStream with SocketProtocolTcp sends 1 and 6. The pending-exception check runs only
  /// after the chained constructor has wrapped the returned pointer.
  /// </summary>
  public CBsdSocket(SocketType type, SocketProtocol protocol) : this(ModulePINVOKE.new_CBsdSocket__SWIG_1((int)type, (int)protocol), true) {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps an existing platform socket descriptor given as ulong, and the new wrapper owns the
  /// native object it gets back.
  /// </summary>
  public CBsdSocket(ulong socket) : this(ModulePINVOKE.new_CBsdSocket__SWIG_2(socket), true) {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the descriptor as int, which is narrower than the ulong accepted by the descriptor
  /// constructor.
  /// </summary>
  public override int GetSocket() {
    int ret = ModulePINVOKE.CBsdSocket_GetSocket(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SocketType GetSocketType() {
    SocketType ret = (SocketType)ModulePINVOKE.CBsdSocket_GetSocketType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SocketProtocol GetSocketProtocol() {
    SocketProtocol ret = (SocketProtocol)ModulePINVOKE.CBsdSocket_GetSocketProtocol(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native side yields null. Otherwise the returned CEndPoint owns the
  /// native endpoint it wraps.
  /// </summary>
  public override CEndPoint GetLocalEndPoint() {
    IntPtr cPtr = ModulePINVOKE.CBsdSocket_GetLocalEndPoint(swigCPtr);
    CEndPoint ret = (cPtr == IntPtr.Zero) ? null : new CEndPoint(cPtr, true);
    CEndPoint.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetReuseAddress(bool value) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_SetReuseAddress__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameterless overload calls a separate native entry point and passes no value, so the
  /// setting is left to that entry point.
  /// </summary>
  public override Result SetReuseAddress() {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_SetReuseAddress__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetReusePort(bool value) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_SetReusePort__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetReusePort() {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_SetReusePort__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The channel enum is passed as its int value, so the same call serves either channel.
  /// SetBufferSize, GetTimeOut and SetTimeOut follow the same pattern.
  /// </summary>
  public override int GetBufferSize(SocketChannel channel) {
    int ret = ModulePINVOKE.CBsdSocket_GetBufferSize(swigCPtr, (int)channel);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetBufferSize(SocketChannel channel, int value) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_SetBufferSize(swigCPtr, (int)channel, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetTimeOut(SocketChannel channel) {
    int ret = ModulePINVOKE.CBsdSocket_GetTimeOut(swigCPtr, (int)channel);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetTimeOut(SocketChannel channel, int value) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_SetTimeOut(swigCPtr, (int)channel, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The multicast flag is passed unchanged to choose which time-to-live setting the native side
  /// reads. SetTimeToLive takes the same flag.
  /// </summary>
  public int GetTimeToLive(bool multicast) {
    int ret = ModulePINVOKE.CBsdSocket_GetTimeToLive(swigCPtr, multicast);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTimeToLive(bool multicast, int seconds) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_SetTimeToLive(swigCPtr, multicast, seconds), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three overloads map to three native entry points: the group with a local address, the
  /// group with a source list and a local address, and the group with a source list and a local
  /// endpoint. Null arguments become zero handles via getCPtr. DropMulticastGroup mirrors the same
  /// three forms.
  /// </summary>
  public Result JoinMulticastGroup(CAddress group, CAddress local) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_JoinMulticastGroup__SWIG_0(swigCPtr, CAddress.getCPtr(group), CAddress.getCPtr(local)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result JoinMulticastGroup(CAddress group, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t source, CAddress local) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_JoinMulticastGroup__SWIG_1(swigCPtr, CAddress.getCPtr(group), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t.getCPtr(source), CAddress.getCPtr(local)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result JoinMulticastGroup(CAddress group, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t source, CEndPoint local) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_JoinMulticastGroup__SWIG_2(swigCPtr, CAddress.getCPtr(group), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t.getCPtr(source), CEndPoint.getCPtr(local)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result DropMulticastGroup(CAddress group, CAddress local) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_DropMulticastGroup__SWIG_0(swigCPtr, CAddress.getCPtr(group), CAddress.getCPtr(local)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result DropMulticastGroup(CAddress group, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t source, CAddress local) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_DropMulticastGroup__SWIG_1(swigCPtr, CAddress.getCPtr(group), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t.getCPtr(source), CAddress.getCPtr(local)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result DropMulticastGroup(CAddress group, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t source, CEndPoint local) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_DropMulticastGroup__SWIG_2(swigCPtr, CAddress.getCPtr(group), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CAddress_t.getCPtr(source), CEndPoint.getCPtr(local)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Bind(CEndPoint local) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_Bind(swigCPtr, CEndPoint.getCPtr(local)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Connect(CEndPoint remote, int timeout) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_Connect__SWIG_0(swigCPtr, CEndPoint.getCPtr(remote), timeout), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Connect(CEndPoint remote) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_Connect__SWIG_1(swigCPtr, CEndPoint.getCPtr(remote)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Listen(int backlog) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_Listen(swigCPtr, backlog), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates 8 unmanaged bytes as an out slot for the native pointer to the accepted socket, and
  /// zeroes it first so a call that stores nothing leaves the caller's socket null. The finally
  /// block reads and frees the slot on every path, including when a pending exception is thrown, so
  /// the memory is released and the out parameter is always assigned. A returned pointer is wrapped
  /// as an owning base CSocket.
  /// </summary>
  public override Result Accept(out CSocket socket, int timeout) {
    IntPtr ptrInterface = Marshal.AllocHGlobal(8);
    HandleRef ptrInterfaceRef = new HandleRef(ptrInterface, ptrInterface);
    Marshal.WriteIntPtr(ptrInterface, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CBsdSocket_Accept__SWIG_0(swigCPtr, ptrInterfaceRef, timeout), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(ptrInterface);
      Marshal.FreeHGlobal(ptrInterface);
      if (cPtr == IntPtr.Zero) {
        socket = null;
      }
      else {
        socket = new CSocket(cPtr, true);
        CSocket.AutoUpcast(ref socket);
      }
    }
  }

  /// <summary>
  /// Same out-slot handling as the timeout overload, but calls the native accept that takes no
  /// timeout.
  /// </summary>
  public override Result Accept(out CSocket socket) {
    IntPtr ptrInterface = Marshal.AllocHGlobal(8);
    HandleRef ptrInterfaceRef = new HandleRef(ptrInterface, ptrInterface);
    Marshal.WriteIntPtr(ptrInterface, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CBsdSocket_Accept__SWIG_1(swigCPtr, ptrInterfaceRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(ptrInterface);
      Marshal.FreeHGlobal(ptrInterface);
      if (cPtr == IntPtr.Zero) {
        socket = null;
      }
      else {
        socket = new CSocket(cPtr, true);
        CSocket.AutoUpcast(ref socket);
      }
    }
  }

  public override Result Close() {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_Close(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// data must point to at least count bytes of unmanaged memory that stays valid for the call.
  /// sent receives the byte count the native side reports, while the overload without it gives the
  /// caller no count.
  /// </summary>
  public override Result Send(IntPtr data, int count, out int sent) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_Send__SWIG_0(swigCPtr, data, count, out sent), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Send(IntPtr data, int count) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_Send__SWIG_1(swigCPtr, data, count), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The seconds value goes to the native side unchanged, and the bool it returns is passed back
  /// after the pending-exception check.
  /// </summary>
  public override bool IsReadReady(int seconds) {
    bool ret = ModulePINVOKE.CBsdSocket_IsReadReady(swigCPtr, seconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetAvailableSize() {
    int ret = ModulePINVOKE.CBsdSocket_GetAvailableSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsReadable() {
    bool ret = ModulePINVOKE.CBsdSocket_IsReadable(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The buffer behind data must hold at least count bytes. received is set by the native call, and
  /// the overload without it reports no count.
  /// </summary>
  public override Result Receive(IntPtr data, int count, out int received) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_Receive__SWIG_0(swigCPtr, data, count, out received), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Receive(IntPtr data, int count) {
    Result ret = new Result(ModulePINVOKE.CBsdSocket_Receive__SWIG_1(swigCPtr, data, count), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both values are read from the native library once, when the class is initialized, so they stay
  /// fixed for the life of the process.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CBsdSocket_Type_get();
  public static readonly int MAX_UDP_DATAGRAM_LENGTH = ModulePINVOKE.CBsdSocket_MAX_UDP_DATAGRAM_LENGTH_get();

  /// <summary>
  /// The numbers go to the native side unchanged. Here 1 and 2 match the BSD SOCK_STREAM and
  /// SOCK_DGRAM constants.
  /// </summary>
  public enum SocketType {
    SocketTypeStream = 1,
    SocketTypeDatagram = 2
  }

  /// <summary>
  /// 6 and 17 are the standard IP protocol numbers for TCP and UDP.
  /// </summary>
  public enum SocketProtocol {
    SocketProtocolTcp = 6,
    SocketProtocolUdp = 17
  }

}

}
