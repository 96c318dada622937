/*
 * Wraps a native socket object in a managed class that forwards each operation through a
 * ModulePINVOKE call on a stored native pointer. Each forwarding method makes its native call and
 * then checks SWIGPendingException.Pending, rethrowing any exception the native side recorded, so
 * such errors surface as managed throws rather than in the returned value. Native pointers
 * returned for endpoints, addresses, strings, results and accepted sockets are wrapped in new
 * managed objects created as owners, with a zero pointer mapped to null. Whether this wrapper
 * deletes its own native object is decided by swigCMemOwn, and disposal clears the handle so a
 * second disposal does nothing.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSocket : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this socket; pairing it with this in a HandleRef keeps the wrapper
  /// reachable while a native call that receives it is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposal must delete the native object; false when this wrapper only refers to one
  /// whose deletion happens elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer without checking it; a wrapper built over a zero pointer has nothing to
  /// delete, so its Dispose does nothing.
  /// </summary>
  public CSocket(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSocket obj) {
    // A null wrapper becomes a zero handle, which lets callers such as Bind or Connect pass null
    // through to the native function as a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSocket() {
    // The finalizer passes false, but Dispose(bool) does not read the flag, so finalization and
    // explicit disposal run the same deletion.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after explicit disposal avoids a second pass; even if one ran, the
    // zeroed handle would make it a no-op.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps two concurrent Dispose calls from both seeing a nonzero handle and deleting
    // the native object twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so even if that call throws, a later
          // Dispose will not try the deletion again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSocket(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned; any method called afterwards
        // passes a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Explicit CObject implementation, hidden from editor listings; it asks the native side for
    // this socket's CObject interface pointer and pairs it with this wrapper.
    return new HandleRef(this, ModulePINVOKE.CSocket_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CSocket dibObject) {
  }

  /// <summary>
  /// Builds a socket wrapper over another CObject's native interface pointer. Null in gives null
  /// out.
  /// </summary>
  public static CSocket Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire runs on the source before the new wrapper is created with ownership true, so the
    // source and the result are two separate wrappers over the same native object, each of which
    // may later act on it.
    dibObject.Acquire();
    CSocket result = new CSocket(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref result);
      return result;
  }

  public Object DebugProperties {
    // A new debug object is created on every read of this property.
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Values are cast to int for the native buffer-size and timeout calls, so SocketChannelSend
  /// passes 0 and SocketChannelReceive passes 1; reordering the members changes what native code
  /// receives.
  /// </summary>
  public enum SocketChannel {
    SocketChannelSend,
    SocketChannelReceive
  } ;

  public virtual int GetSocket() {
    int ret = ModulePINVOKE.CSocket_GetSocket(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CEndPoint GetLocalEndPoint() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSocket_GetLocalEndPoint(swigCPtr);
    // A zero pointer yields null; otherwise the returned wrapper owns the endpoint and deletes it
    // on its own disposal.
    CEndPoint ret = (cPtr == global::System.IntPtr.Zero) ? null : new CEndPoint(cPtr, true);
    CEndPoint.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CEndPoint GetRemoteEndPoint() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSocket_GetRemoteEndPoint(swigCPtr);
    CEndPoint ret = (cPtr == global::System.IntPtr.Zero) ? null : new CEndPoint(cPtr, true);
    CEndPoint.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAddress GetRemoteAddress() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSocket_GetRemoteAddress(swigCPtr);
    // Same null mapping and ownership as the endpoint getters, applied to the remote address.
    CAddress ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAddress(cPtr, true);
    CAddress.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetRemotePort() {
    ushort ret = ModulePINVOKE.CSocket_GetRemotePort(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetReuseAddress(bool value) {
    // The native result is wrapped with ownership true, so each call hands the caller a new Result
    // that owns its native value.
    Result ret = new Result(ModulePINVOKE.CSocket_SetReuseAddress__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetReuseAddress() {
    // The parameterless overload calls a separate native entry point, so whatever value it applies
    // is chosen on the native side, not here.
    Result ret = new Result(ModulePINVOKE.CSocket_SetReuseAddress__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetReusePort(bool value) {
    Result ret = new Result(ModulePINVOKE.CSocket_SetReusePort__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetReusePort() {
    Result ret = new Result(ModulePINVOKE.CSocket_SetReusePort__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetBufferSize(CSocket.SocketChannel channel) {
    // The channel argument picks which direction's buffer is read, as 0 for send or 1 for receive.
    int ret = ModulePINVOKE.CSocket_GetBufferSize(swigCPtr, (int)channel);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetBufferSize(CSocket.SocketChannel channel, int value) {
    Result ret = new Result(ModulePINVOKE.CSocket_SetBufferSize(swigCPtr, (int)channel, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetTimeOut(CSocket.SocketChannel channel) {
    int ret = ModulePINVOKE.CSocket_GetTimeOut(swigCPtr, (int)channel);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetTimeOut(CSocket.SocketChannel channel, int value) {
    Result ret = new Result(ModulePINVOKE.CSocket_SetTimeOut(swigCPtr, (int)channel, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Bind(CEndPoint local) {
    // A null endpoint reaches native code as a zero pointer through CEndPoint.getCPtr.
    Result ret = new Result(ModulePINVOKE.CSocket_Bind(swigCPtr, CEndPoint.getCPtr(local)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Connect(CEndPoint remote, int timeout) {
    Result ret = new Result(ModulePINVOKE.CSocket_Connect__SWIG_0(swigCPtr, CEndPoint.getCPtr(remote), timeout), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Connect(CEndPoint remote) {
    Result ret = new Result(ModulePINVOKE.CSocket_Connect__SWIG_1(swigCPtr, CEndPoint.getCPtr(remote)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Listen(int backlog) {
    Result ret = new Result(ModulePINVOKE.CSocket_Listen(swigCPtr, backlog), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Accept(out CSocket socket, int timeout) {
      // Allocates an unmanaged slot, 8 bytes, enough for a pointer on 32- or 64-bit processes,
      // into which native code can write the accepted socket's pointer.
      global::System.IntPtr socket_ptr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
      global::System.Runtime.InteropServices.HandleRef socket_ref = new global::System.Runtime.InteropServices.HandleRef(socket_ptr, socket_ptr);
      // The slot is zeroed first so that, if native code never writes it, the finally block reads
      // zero and returns a null socket.
      global::System.Runtime.InteropServices.Marshal.WriteIntPtr(socket_ptr, global::System.IntPtr.Zero);
      try {
        Result ret = new Result(ModulePINVOKE.CSocket_Accept__SWIG_0(swigCPtr, socket_ref, timeout), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
      finally {
        // The finally block runs on success and on a rethrown native exception alike, so the slot
        // is always read before being freed and socket is always assigned.
        global::System.IntPtr socket_internal_ptr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(socket_ptr);
        global::System.Runtime.InteropServices.Marshal.FreeHGlobal(socket_ptr);
        if (socket_internal_ptr == global::System.IntPtr.Zero) {
          socket = null;
        } else {
          // A nonzero pointer becomes an owning wrapper, so the caller must dispose the accepted
          // socket.
          socket = new CSocket(socket_internal_ptr, (bool)true);
          AutoUpcast(ref socket);
        }
    }
  }

  public virtual Result Accept(out CSocket socket) {
      // Same slot handling as the timed overload, for an accept that takes no timeout argument.
      global::System.IntPtr socket_ptr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
      global::System.Runtime.InteropServices.HandleRef socket_ref = new global::System.Runtime.InteropServices.HandleRef(socket_ptr, socket_ptr);
      global::System.Runtime.InteropServices.Marshal.WriteIntPtr(socket_ptr, global::System.IntPtr.Zero);
      try {
        Result ret = new Result(ModulePINVOKE.CSocket_Accept__SWIG_1(swigCPtr, socket_ref), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
      finally {
        global::System.IntPtr socket_internal_ptr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(socket_ptr);
        global::System.Runtime.InteropServices.Marshal.FreeHGlobal(socket_ptr);
        if (socket_internal_ptr == global::System.IntPtr.Zero) {
          socket = null;
        } else {
          socket = new CSocket(socket_internal_ptr, (bool)true);
          AutoUpcast(ref socket);
        }
    }
  }

  public virtual Result Close() {
    Result ret = new Result(ModulePINVOKE.CSocket_Close(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the raw buffer address and count through unchanged; the memory behind buffer must stay
  /// valid and fixed for the whole call, and sent is filled by the native side.
  /// </summary>
  public virtual Result Send(IntPtr buffer, int count, out int sent) {
    Result ret = new Result(ModulePINVOKE.CSocket_Send__SWIG_0(swigCPtr, buffer, count, out sent), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Send(IntPtr buffer, int count) {
    Result ret = new Result(ModulePINVOKE.CSocket_Send__SWIG_1(swigCPtr, buffer, count), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the seconds value straight to native code and returns its readiness answer.
  /// </summary>
  public virtual bool IsReadReady(int seconds) {
    bool ret = ModulePINVOKE.CSocket_IsReadReady(swigCPtr, seconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsReadable() {
    bool ret = ModulePINVOKE.CSocket_IsReadable(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetAvailableSize() {
    int ret = ModulePINVOKE.CSocket_GetAvailableSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with Send, the caller owns the buffer memory and must size it for at least count bytes;
  /// received is filled by the native side.
  /// </summary>
  public virtual Result Receive(IntPtr buffer, int count, out int received) {
    Result ret = new Result(ModulePINVOKE.CSocket_Receive__SWIG_0(swigCPtr, buffer, count, out received), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Receive(IntPtr buffer, int count) {
    Result ret = new Result(ModulePINVOKE.CSocket_Receive__SWIG_1(swigCPtr, buffer, count), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSocket_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSocket_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so this hides object.GetHashCode: calls through an
  /// object reference, such as those made by a Dictionary, do not reach this native value.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSocket_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString rather than overriding it, and returns an owning CString wrapper,
  /// or null when the native pointer is zero.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSocket_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Upcast calls Acquire on its source before creating an owning wrapper; GetReferences below
    // reports the native count this call works with.
    ModulePINVOKE.CSocket_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSocket_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSocket_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
