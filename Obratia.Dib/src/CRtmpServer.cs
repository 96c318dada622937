/*
 * Wraps a native server object bound to a port, with start and stop calls and a callback for
 * client properties. Socket helpers export a client socket's info as a byte array for a target
 * process id, and rebuild a socket from such an array. Objects handed back from native code are
 * owned by the caller, or null when the native pointer is zero.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CRtmpServer : CProperties {
  private HandleRef swigCPtr;

  public CRtmpServer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CRtmpServer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CRtmpServer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CRtmpServer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static CRtmpServer Upcast(CObject dibObject)
  {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CRtmpServer test = new CRtmpServer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref test);
    return test;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public static void AutoUpcast(ref CRtmpServer dibObject)
  {
  }

  /// <summary>
  /// Unlike the constructor, this returns null instead of a wrapper when native creation yields a
  /// zero pointer. The port can be any value from 0 to 65535.
  /// </summary>
  public static CRtmpServer Create(ushort port) {
    IntPtr cPtr = ModulePINVOKE.CRtmpServer_Create(port);
    CRtmpServer ret = (cPtr == IntPtr.Zero) ? null : new CRtmpServer(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps whatever pointer native creation returns, with ownership, and throws only if native code
  /// recorded an exception.
  /// </summary>
  public CRtmpServer(ushort port) : this(ModulePINVOKE.new_CRtmpServer(port), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result Start() {
    Result ret = new Result(ModulePINVOKE.CRtmpServer_Start(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Stop() {
    Result ret = new Result(ModulePINVOKE.CRtmpServer_Stop(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code calls back with raw pointers and a stream position as a long, and receives the int
  /// this delegate returns.
  /// </summary>
  public delegate int RtmpClientPropertiesCallback(IntPtr context, IntPtr name, IntPtr socket, IntPtr properties, long rtmpStreamPosition);

  /// <summary>
  /// No managed reference to callback is kept here, so the caller must keep the delegate alive for
  /// as long as native code may invoke it; otherwise the garbage collector can reclaim it. context
  /// is passed to native code along with the callback.
  /// </summary>
  public Result SetRtmpClientPropertiesCallback(RtmpClientPropertiesCallback callback, IntPtr context) {
    Result ret = new Result(ModulePINVOKE.CRtmpServer_SetRtmpClientPropertiesCallback(swigCPtr, callback, context), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetDuplicateClientSocketInfo(CSocket socket, uint targetProcessId, out CByteArray socketInfo) {
    // Eight bytes hold one native pointer in both 32- and 64-bit processes. The slot is zeroed
    // first so that, if native code stores nothing, socketInfo ends up null.
    IntPtr socketInfo_ptrToPtr = Marshal.AllocHGlobal(8);
    HandleRef socketInfo_swigCPtr = new HandleRef(socketInfo_ptrToPtr, socketInfo_ptrToPtr);
    Marshal.WriteIntPtr(socketInfo_ptrToPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CRtmpServer_GetDuplicateClientSocketInfo(swigCPtr, CSocket.getCPtr(socket), targetProcessId, socketInfo_swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The finally block runs even when a pending exception is thrown, so the slot is always
      // freed and socketInfo is always assigned before the method exits.
      IntPtr socketInfo_p = Marshal.ReadIntPtr(socketInfo_ptrToPtr);
      Marshal.FreeHGlobal(socketInfo_ptrToPtr);
      if (socketInfo_p == IntPtr.Zero) socketInfo = null;
      else {
        // The caller owns the returned byte array and its native memory.
        socketInfo = new CByteArray(socketInfo_p, true);
        CByteArray.AutoUpcast(ref socketInfo);
      }
    }
  }

  public Result ShutDownClientSocket(CSocket socket) {
    Result ret = new Result(ModulePINVOKE.CRtmpServer_ShutDownClientSocket(swigCPtr, CSocket.getCPtr(socket)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSocket SocketInfoToSocket(CByteArray socketInfo) {
    IntPtr cPtr = ModulePINVOKE.CRtmpServer_SocketInfoToSocket(CByteArray.getCPtr(socketInfo));
    // Null when native code produces no socket; otherwise the caller owns the new socket wrapper.
    CSocket ret = (cPtr == IntPtr.Zero) ? null : new CSocket(cPtr, true);
    CSocket.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
