/*
 * Exposes a native socket object to managed code through the P/Invoke entry points in
 * ModulePINVOKE. Each CSrtSocket keeps a HandleRef to its native object, and each socket operation
 * passes that handle and its arguments to one native function. After the call it rethrows any
 * exception the native side left pending. Whether Dispose deletes the native object depends on the
 * inherited swigCMemOwn flag, which is set from cMemoryOwn at construction. Results, end points,
 * strings and accepted sockets that come back from native calls are wrapped as owning managed
 * objects, so the caller must dispose them. The nested Statistics class wraps a separate native
 * record that GetStatistics fills in, and each of its property accesses reads or writes that
 * record directly.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from CSocket and overrides the base socket operations with calls on this class's own
/// native pointer. Members declared without override, such as latency, passphrase, stream
/// identifier, state and statistics, are reached only through a CSrtSocket reference. A caller
/// holding only a CSocket or CObject must first obtain a CSrtSocket, for example through Upcast,
/// before it can use them.
/// </summary>
public class CSrtSocket : CSocket {
  /// <summary>
  /// Native pointer viewed as this derived type, used by every native call in this class. The base
  /// keeps its own handle from the upcast conversion. Dispose resets this field to a zero handle,
  /// and later native calls then receive a null pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer as returned by CSrtSocket_SWIGUpcast for its own native calls,
  /// while this class stores the unconverted cPtr. Both handles must refer to the same native
  /// object. cMemoryOwn goes to the base constructor, and Dispose below reads the inherited
  /// swigCMemOwn flag to decide whether to delete.
  /// </summary>
  public CSrtSocket(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSrtSocket_SWIGUpcast(cPtr), cMemoryOwn) {
    // The HandleRef names this wrapper as its owner, which keeps the managed object reachable for
    // the length of each P/Invoke call that receives the handle. The garbage collector therefore
    // cannot finalize the wrapper while native code is still using the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the pointer to pass for obj. A null obj yields a zero handle, so the native
  /// function receives a null pointer instead of causing a managed NullReferenceException. A
  /// disposed obj also yields a zero handle, because Dispose clears swigCPtr.
  /// </summary>
  public 
static
 HandleRef getCPtr(CSrtSocket obj) {
    return 
(obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native object at most once per wrapper and then lets the base release its own
  /// handle. Repeated calls are harmless: once swigCPtr is zero, the inner block is skipped and
  /// only base.Dispose runs again.
  /// </summary>
  protected override 
void
 Dispose(
bool
 disposing) {
    // Locking on the wrapper makes concurrent Dispose calls on the same instance run one after
    // another. This prevents two threads from both seeing a nonzero handle with ownership set and
    // both deleting the native object.
    lock(this) {
      if(
swigCPtr.Handle != IntPtr.Zero 
) {
        // Only a wrapper created with cMemoryOwn true deletes the native object. Non-owning
        // wrappers just drop their pointer, and whoever owns the object stays responsible for it.
        if(
swigCMemOwn) {
          // The flag is cleared before the delete call. If delete_CSrtSocket throws, swigCPtr is
          // still nonzero, and a second Dispose then sees ownership false and skips straight to
          // clearing the handle. The native delete is therefore never attempted twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSrtSocket(swigCPtr);
        }
        // The handle is zeroed in both the owning and non-owning cases, so the wrapper stops
        // referring to native memory it may no longer be allowed to touch.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs last and on every call, inside the same lock, after this class has dealt with
      // the derived pointer. By then swigCMemOwn is already false if this wrapper owned the
      // object.
      base.Dispose(
disposing
);
    }
  }

  /// <summary>
  /// Hook that runs on each CSrtSocket built by Upcast. For this class it leaves dibObject
  /// unchanged, so the caller gets exactly the wrapper that was constructed.
  /// </summary>
  public static void AutoUpcast(ref CSrtSocket dibObject) {
    
  }
  /// <summary>
  /// Converts a general CObject wrapper into a CSrtSocket wrapper over the same native object. A
  /// null input returns null. Otherwise the input is acquired and a new owning CSrtSocket is built
  /// from its interface pointer. Both wrappers then refer to one native object, and disposing the
  /// new one calls delete_CSrtSocket.
  /// </summary>
  public static CSrtSocket 
Upcast
(CObject 
dibObject
) {
    // A null input returns null right away, without any native call or Acquire. Callers must
    // handle a null result.
    if (
dibObject
 == null) {
      return null;
    }
    
// Acquire runs on the source object before the second, owning wrapper is created. The new wrapper
// takes its own claim on the native object rather than borrowing dibObject's.
dibObject
.Acquire();
    // The raw handle from GetInterfaceCPtr is used directly as the derived pointer, and true makes
    // the new wrapper the owner that deletes on Dispose.
    var returnValue = 
new CSrtSocket(
dibObject
.GetInterfaceCPtr().Handle, 
true)
;
    // Gives the hook a chance to replace the wrapper; here it returns it unchanged.
    AutoUpcast(ref 
returnValue);
    return 
returnValue;
  }

  /// <summary>
  /// Each read calls Module.DebugProperties.Create with this wrapper and returns a fresh object.
  /// Nothing is cached, so two reads can give different objects.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Static, so it needs no socket instance. The native int is returned unchanged, and only a
  /// pending native exception becomes a managed throw. An error code in the return value is left
  /// for the caller to check.
  /// </summary>
  public static int Startup() {
    int ret = ModulePINVOKE.CSrtSocket_Startup();
    // Native failures are recorded in SWIGPendingException instead of being thrown through the
    // call. This check turns a recorded failure into a managed exception immediately after the
    // call returns, and the same check follows the native calls of the wrapper methods below.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static counterpart to Startup with the same pattern: the native int comes back as is, and a
  /// pending native exception is rethrown.
  /// </summary>
  public static int Cleanup() {
    int ret = ModulePINVOKE.CSrtSocket_Cleanup();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static entry point that forwards its arguments to the native listener callback. context is
  /// passed as a raw pointer, socket and version as plain ints, peeraddr through
  /// SWIGTYPE_p_sockaddr.getCPtr, and streamid as a string marshalled by P/Invoke. The native int
  /// is returned as the result.
  /// </summary>
  public static int ListenerCallback(IntPtr context, int socket, int version, SWIGTYPE_p_sockaddr peeraddr, string streamid) {
    int ret = ModulePINVOKE.CSrtSocket_ListenerCallback(context, socket, version, SWIGTYPE_p_sockaddr.getCPtr(peeraddr), streamid);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native object through new_CSrtSocket__SWIG_1 and wraps it as owner. By the
  /// time the pending check runs, both constructors have already stored the pointer. A native
  /// failure therefore throws from a wrapper whose handles are set.
  /// </summary>
  public CSrtSocket() : this(ModulePINVOKE.new_CSrtSocket__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base with this type's native call. The integer is returned as the native side
  /// reports it, with no managed validation.
  /// </summary>
  public override int GetSocket() {
    int ret = ModulePINVOKE.CSrtSocket_GetSocket(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no return value. Its only effect is the native call, plus a throw if that call records an
  /// exception. The wrapper and its handle are unchanged afterwards.
  /// </summary>
  public void InvalidateSocket() {
    ModulePINVOKE.CSrtSocket_InvalidateSocket(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer. Otherwise it returns a new owning
  /// CEndPoint that the caller must dispose.
  /// </summary>
  public override CEndPoint GetLocalEndPoint() {
    IntPtr cPtr = ModulePINVOKE.CSrtSocket_GetLocalEndPoint(swigCPtr);
    CEndPoint ret = (cPtr == IntPtr.Zero) ? null : new CEndPoint(cPtr, true);
    // CEndPoint.AutoUpcast receives ret, including a null ret, and may swap in a different wrapper
    // before it is returned. Callers should not depend on the exact runtime type.
    CEndPoint.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Result wraps a native result object and owns it (true), so the caller disposes it. Failure
  /// is reported through the Result unless the native side records an exception, which is thrown
  /// instead.
  /// </summary>
  public override Result SetReuseAddress(bool value) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetReuseAddress__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses a separate native entry point, __SWIG_1, that takes no value. Whatever setting it applies
  /// is decided entirely on the native side.
  /// </summary>
  public override Result SetReuseAddress() {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetReuseAddress__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as SetReuseAddress: the bool is passed straight through, and an owning Result comes
  /// back.
  /// </summary>
  public override Result SetReusePort(bool value) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetReusePort__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The no-argument overload, like the address variant, leaves the choice of value to the native
  /// function __SWIG_1.
  /// </summary>
  public override Result SetReusePort() {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetReusePort__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The SocketChannel enum is cast to its underlying int and passed as is. A value outside the
  /// declared members is not rejected here, and the native side decides how to treat it.
  /// </summary>
  public override int GetBufferSize(CSocket.SocketChannel channel) {
    int ret = ModulePINVOKE.CSrtSocket_GetBufferSize(swigCPtr, (int)channel);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the channel as int together with value. No range check happens in managed code, so
  /// zero or negative sizes reach the native function unchanged.
  /// </summary>
  public override Result SetBufferSize(CSocket.SocketChannel channel, int value) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetBufferSize(swigCPtr, (int)channel, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same channel-to-int conversion as GetBufferSize; the int is returned exactly as reported
  /// natively.
  /// </summary>
  public override int GetTimeOut(CSocket.SocketChannel channel) {
    int ret = ModulePINVOKE.CSrtSocket_GetTimeOut(swigCPtr, (int)channel);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// value is passed through unchecked, and success or failure comes back in the owning Result.
  /// </summary>
  public override Result SetTimeOut(CSocket.SocketChannel channel, int value) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetTimeOut(swigCPtr, (int)channel, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not an override. This channel-based overload calls __SWIG_0, while the parameterless
  /// GetLatency further down calls __SWIG_1, so the two can read different native values.
  /// </summary>
  public int GetLatency(CSocket.SocketChannel channel) {
    int ret = ModulePINVOKE.CSrtSocket_GetLatency__SWIG_0(swigCPtr, (int)channel);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with GetLatency(channel) through __SWIG_0. The single-argument SetLatency(int) is a
  /// different native entry point, __SWIG_1.
  /// </summary>
  public Result SetLatency(CSocket.SocketChannel channel, int value) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetLatency__SWIG_0(swigCPtr, (int)channel, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The passphrase is handed over as the native handle that CString.getCPtr gives for it. The
  /// Result reports whether the native side accepted it.
  /// </summary>
  public Result SetPassphrase(CString passphrase) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetPassphrase(swigCPtr, CString.getCPtr(passphrase)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An unsigned value is passed straight to the native call. Any check on which lengths are
  /// allowed happens only on the native side and shows up in the Result.
  /// </summary>
  public Result SetKeyLength(uint value) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetKeyLength(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the identifier through an out parameter. The native function fills a pointer-sized
  /// slot in unmanaged memory, and the finally block converts that slot into a CString or null.
  /// </summary>
  public Result GetStreamIdentifier(out CString identifier) {
    // The 8-byte slot is large enough for a pointer on both 32- and 64-bit processes. It is
    // written as zero first, so the finally block can tell whether the native call stored a
    // pointer.
    IntPtr tempidentifier = Marshal.AllocHGlobal(8); HandleRef swigidentifier = new HandleRef(tempidentifier, tempidentifier); Marshal.WriteIntPtr(tempidentifier, IntPtr.Zero);
    try {
      // The native function receives the address of the slot and may write a CString pointer into
      // it. The Result reports the outcome.
      Result ret = new Result(ModulePINVOKE.CSrtSocket_GetStreamIdentifier(swigCPtr, swigidentifier), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      // This return runs after the finally block. The finally block runs even when the
      // pending-exception check throws, so the slot is always freed and identifier is always
      // assigned, either to null for a zero slot or to a new owning CString that the caller must
      // dispose.
      return ret;
    } finally { IntPtr cPtr = Marshal.ReadIntPtr(tempidentifier); Marshal.FreeHGlobal(tempidentifier); if (cPtr == IntPtr.Zero) identifier = null; else { identifier = new CString(cPtr, true); CString.AutoUpcast(ref identifier); } }
  }

  /// <summary>
  /// Takes the native handle from CString.getCPtr, the same way SetPassphrase does. The owning
  /// Result reports whether the identifier was accepted.
  /// </summary>
  public Result SetStreamIdentifier(CString identifier) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetStreamIdentifier(swigCPtr, CString.getCPtr(identifier)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int unchanged. Its counterpart setter names its parameter seconds.
  /// </summary>
  public int GetPeerIdleTimeOut() {
    int ret = ModulePINVOKE.CSrtSocket_GetPeerIdleTimeOut(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// seconds goes to the native call as is, with no managed range check, so zero or negative values
  /// are left to the native side.
  /// </summary>
  public Result SetPeerIdleTimeOut(int seconds) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetPeerIdleTimeOut(swigCPtr, seconds), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parameterless overload using native entry __SWIG_1. It is separate from GetLatency(channel),
  /// which uses __SWIG_0.
  /// </summary>
  public int GetLatency() {
    int ret = ModulePINVOKE.CSrtSocket_GetLatency__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes through __SWIG_1, the same native entry family as GetLatency(), with the parameter
  /// named milliseconds.
  /// </summary>
  public Result SetLatency(int milliseconds) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetLatency__SWIG_1(swigCPtr, milliseconds), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the native int directly. SetFlowControl takes a count named packets.
  /// </summary>
  public int GetFlowControl() {
    int ret = ModulePINVOKE.CSrtSocket_GetFlowControl(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// packets is forwarded unchecked, and the owning Result reports the native outcome.
  /// </summary>
  public Result SetFlowControl(int packets) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetFlowControl(swigCPtr, packets), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int unchanged. The setter's parameter is named bytes.
  /// </summary>
  public int GetMaximumSegmentSize() {
    int ret = ModulePINVOKE.CSrtSocket_GetMaximumSegmentSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// bytes is passed through without validation, and acceptance is reported in the Result.
  /// </summary>
  public Result SetMaximumSegmentSize(int bytes) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetMaximumSegmentSize(swigCPtr, bytes), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Explicit values 1 through 9 match the integers returned by the native state query. No member
  /// has the value 0, so default(State) is not one of the named states.
  /// </summary>
  public enum State {
Initialized = 1,
Opened = 2,
Listening = 3,
Connecting = 4,
Connected = 5,
Broken = 6,
Closing = 7,
Closed = 8,
NonExistant = 9,
  }

  /// <summary>
  /// The native int is cast to State without a check. A native value of 5 becomes Connected, but a
  /// value such as 0 or 12 becomes an unnamed State value instead of causing an exception, so a
  /// switch over the result needs a default branch.
  /// </summary>
  public CSrtSocket.State GetState() {
    CSrtSocket.State ret = (CSrtSocket.State)ModulePINVOKE.CSrtSocket_GetState(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base bind. The end point goes through CEndPoint.getCPtr, and the outcome comes
  /// back as an owning Result.
  /// </summary>
  public override Result Bind(CEndPoint local) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_Bind(swigCPtr, CEndPoint.getCPtr(local)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes timeout to native entry __SWIG_0. The managed code does not check its value.
  /// </summary>
  public override Result Connect(CEndPoint remote, int timeout) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_Connect__SWIG_0(swigCPtr, CEndPoint.getCPtr(remote), timeout), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Timeout-free overload that calls a separate native entry, __SWIG_1, which chooses the waiting
  /// behaviour itself.
  /// </summary>
  public override Result Connect(CEndPoint remote) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_Connect__SWIG_1(swigCPtr, CEndPoint.getCPtr(remote)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// backlog is passed straight through. Zero or negative values are interpreted by the native
  /// side.
  /// </summary>
  public override Result Listen(int backlog) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_Listen(swigCPtr, backlog), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the accepted connection through the out parameter, using the same slot pattern as
  /// GetStreamIdentifier. The declared type is CSocket, and CSocket.AutoUpcast may replace it with
  /// a more specific wrapper.
  /// </summary>
  public override Result Accept(out CSocket socket, int timeout) {
    // A zeroed 8-byte pointer slot is allocated in unmanaged memory, so a zero value after the
    // call means no socket was produced.
    IntPtr tempsocket = Marshal.AllocHGlobal(8); HandleRef swigsocket = new HandleRef(tempsocket, tempsocket); Marshal.WriteIntPtr(tempsocket, IntPtr.Zero);
    // The try/finally makes sure the slot is freed and socket is assigned even when the
    // pending-exception check throws. A socket written by the native side before the failure is
    // still wrapped as owning and handed to the caller.
    try {
      Result ret = new Result(ModulePINVOKE.CSrtSocket_Accept__SWIG_0(swigCPtr, swigsocket, timeout), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally { IntPtr cPtr = Marshal.ReadIntPtr(tempsocket); Marshal.FreeHGlobal(tempsocket); if (cPtr == IntPtr.Zero) socket = null; else { socket = new CSocket(cPtr, true); CSocket.AutoUpcast(ref socket); } }
  }

  /// <summary>
  /// Same slot handling as the timeout overload, but it calls native entry __SWIG_1, which takes no
  /// timeout. The out socket is null when no pointer was written, and otherwise an owning wrapper
  /// that the caller must dispose.
  /// </summary>
  public override Result Accept(out CSocket socket) {
    IntPtr tempsocket = Marshal.AllocHGlobal(8); HandleRef swigsocket = new HandleRef(tempsocket, tempsocket); Marshal.WriteIntPtr(tempsocket, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSrtSocket_Accept__SWIG_1(swigCPtr, swigsocket), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally { IntPtr cPtr = Marshal.ReadIntPtr(tempsocket); Marshal.FreeHGlobal(tempsocket); if (cPtr == IntPtr.Zero) socket = null; else { socket = new CSocket(cPtr, true); CSocket.AutoUpcast(ref socket); } }
  }

  /// <summary>
  /// Only the native close runs. The wrapper keeps its handle and ownership, so Dispose is still
  /// needed afterwards to release the native object.
  /// </summary>
  public override Result Close() {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_Close(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int as is. Pairs with SetRejectionReason.
  /// </summary>
  public int GetRejectionReason() {
    int ret = ModulePINVOKE.CSrtSocket_GetRejectionReason(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// reason is forwarded unchecked, and the owning Result carries the native outcome.
  /// </summary>
  public Result SetRejectionReason(int reason) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_SetRejectionReason(swigCPtr, reason), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// buffer is a raw pointer, so the caller must keep at least count bytes valid, and pinned if
  /// managed, for the whole call. The native side writes the number of bytes it handled into sent
  /// through the out parameter.
  /// </summary>
  public override Result Send(IntPtr buffer, int count, out int sent) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_Send__SWIG_0(swigCPtr, buffer, count, out sent), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the three-argument Send but calls __SWIG_1, which reports no count. Any partial send
  /// shows only in the Result.
  /// </summary>
  public override Result Send(IntPtr buffer, int count) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_Send__SWIG_1(swigCPtr, buffer, count), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// seconds is passed through to the native readiness check, and the bool comes back unchanged.
  /// </summary>
  public override bool IsReadReady(int seconds) {
    bool ret = ModulePINVOKE.CSrtSocket_IsReadReady(swigCPtr, seconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameterless readiness query returns the native bool directly.
  /// </summary>
  public override bool IsReadable() {
    bool ret = ModulePINVOKE.CSrtSocket_IsReadable(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int unchanged, with no managed adjustment or caching.
  /// </summary>
  public override int GetAvailableSize() {
    int ret = ModulePINVOKE.CSrtSocket_GetAvailableSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller supplies a raw buffer of at least count bytes that stays valid during the call.
  /// received is filled by the native side through the out parameter.
  /// </summary>
  public override Result Receive(IntPtr buffer, int count, out int received) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_Receive__SWIG_0(swigCPtr, buffer, count, out received), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without a received count, using native entry __SWIG_1. Only the Result tells the
  /// caller how the read went.
  /// </summary>
  public override Result Receive(IntPtr buffer, int count) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_Receive__SWIG_1(swigCPtr, buffer, count), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills a caller-supplied Statistics object in place rather than returning a new one.
  /// instantaneous and clearAfterwards are passed to the native side unchanged. A null
  /// outStatistics becomes a zero handle through Statistics.getCPtr.
  /// </summary>
  public Result GetStatistics(CSrtSocket.Statistics outStatistics, bool instantaneous, bool clearAfterwards) {
    Result ret = new Result(ModulePINVOKE.CSrtSocket_GetStatistics(swigCPtr, CSrtSocket.Statistics.getCPtr(outStatistics), instantaneous, clearAfterwards), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is initialized and never updated afterwards.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CSrtSocket_Type_get();
  /// <summary>
  /// Managed view of a native statistics record. The record is allocated by the parameterless
  /// constructor or wrapped from an existing pointer, and GetStatistics writes into it. No value is
  /// cached: each property getter and setter calls the native side, so reads after another
  /// GetStatistics show the new numbers.
  /// </summary>
  public class Statistics : IDisposable {
    /// <summary>
    /// Pointer to the native record, wrapped with this object as owner so the object stays alive
    /// during P/Invoke calls. Dispose sets it to a zero handle.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native record on dispose. Dispose clears it before
    /// deleting, so the delete runs at most once.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Wraps an existing native record. cMemoryOwn decides whether Dispose or the finalizer will
    /// delete it, and no native call happens here.
    /// </summary>
    public Statistics(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null obj yields a zero handle, which is how GetStatistics can be called with no target. A
    /// disposed obj also yields a zero handle.
    /// </summary>
    public 
static
 HandleRef getCPtr(CSrtSocket.Statistics obj) {
      return 
(obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only if Dispose was never called, and still releases an owned native record by calling
    /// Dispose(false).
    /// </summary>
    ~Statistics() {
      Dispose(
false
);
    }

    /// <summary>
    /// Explicit release path. It deletes an owned record immediately instead of waiting for the
    /// finalizer.
    /// </summary>
    public void Dispose() {
      Dispose(
true
);
      // After an explicit dispose the finalizer has nothing left to do, so it is suppressed to
      // avoid a redundant pass.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Shared by Dispose and the finalizer. disposing is not read, so both paths do the same work.
    /// Unlike CSrtSocket.Dispose it has no base call.
    /// </summary>
    protected virtual 
void
 Dispose(
bool
 disposing) {
      // The lock makes a concurrent Dispose on another thread wait, so the native delete cannot
      // run twice for the same record.
      lock(this) {
        if(
swigCPtr.Handle != IntPtr.Zero 
) {
          // Only an owning wrapper deletes the record. A non-owning wrapper simply forgets the
          // pointer.
          if(
swigCMemOwn) {
            // Ownership is dropped before the delete call. If the delete throws, a later Dispose
            // sees false and only clears the handle.
            swigCMemOwn = false;
            // Releases the native record through delete_CSrtSocket_Statistics.
            ModulePINVOKE.delete_CSrtSocket_Statistics(swigCPtr);
          }
          // Runs whether or not the record was owned, so later property access passes a null
          // pointer instead of a stale one.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// 64-bit fields are exposed through the SWIGTYPE_p_int64_t wrapper rather than a long. The
    /// setter passes that wrapper's pointer, and the getter wraps what the native side returns.
    /// </summary>
    public SWIGTYPE_p_int64_t msTimeStamp { set {
      ModulePINVOKE.CSrtSocket_Statistics_msTimeStamp_set(swigCPtr, SWIGTYPE_p_int64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      // Each read creates a new owning wrapper, so two reads of the same property give two
      // distinct objects.
      SWIGTYPE_p_int64_t ret = new SWIGTYPE_p_int64_t(ModulePINVOKE.CSrtSocket_Statistics_msTimeStamp_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Same signed 64-bit wrapper handling as msTimeStamp, through the pktSentTotal accessors.
    /// </summary>
    public SWIGTYPE_p_int64_t pktSentTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSentTotal_set(swigCPtr, SWIGTYPE_p_int64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_int64_t ret = new SWIGTYPE_p_int64_t(ModulePINVOKE.CSrtSocket_Statistics_pktSentTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Follows the SWIGTYPE_p_int64_t pattern as well; no conversion to a managed number happens
    /// here.
    /// </summary>
    public SWIGTYPE_p_int64_t pktRecvTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRecvTotal_set(swigCPtr, SWIGTYPE_p_int64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_int64_t ret = new SWIGTYPE_p_int64_t(ModulePINVOKE.CSrtSocket_Statistics_pktRecvTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Plain int fields such as this one are marshalled by value in both directions, with no
    /// wrapper object created.
    /// </summary>
    public int pktSndLossTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSndLossTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktSndLossTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// The set writes the int straight into the native record, and the change is visible to the
    /// next native read.
    /// </summary>
    public int pktRcvLossTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvLossTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvLossTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int by value, like the other int fields in this record.
    /// </summary>
    public int pktRetransTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRetransTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRetransTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Read or written on each access with no managed copy, so values change after GetStatistics
    /// refills the record.
    /// </summary>
    public int pktSentACKTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSentACKTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktSentACKTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Uses the same by-value int accessors as pktSentACKTotal.
    /// </summary>
    public int pktRecvACKTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRecvACKTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRecvACKTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field, read and written directly through its native accessors.
    /// </summary>
    public int pktSentNAKTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSentNAKTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktSentNAKTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field with the same accessor shape.
    /// </summary>
    public int pktRecvNAKTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRecvNAKTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRecvNAKTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// A signed 64-bit field exposed through SWIGTYPE_p_int64_t, like msTimeStamp.
    /// </summary>
    public SWIGTYPE_p_int64_t usSndDurationTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_usSndDurationTotal_set(swigCPtr, SWIGTYPE_p_int64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_int64_t ret = new SWIGTYPE_p_int64_t(ModulePINVOKE.CSrtSocket_Statistics_usSndDurationTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field, passed by value in both directions.
    /// </summary>
    public int pktSndDropTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSndDropTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktSndDropTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field with direct native get and set.
    /// </summary>
    public int pktRcvDropTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvDropTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvDropTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// The last of the int fields in this group whose names end in Total.
    /// </summary>
    public int pktRcvUndecryptTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvUndecryptTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvUndecryptTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit fields use SWIGTYPE_p_uint64_t instead of the signed wrapper. The getter
    /// again returns a new owning wrapper on each read.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteSentTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteSentTotal_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteSentTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Same SWIGTYPE_p_uint64_t handling as byteSentTotal.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteRecvTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteRecvTotal_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteRecvTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit field exposed through the pointer wrapper.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteRcvLossTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteRcvLossTotal_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteRcvLossTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit wrapper, handled like the other SWIGTYPE_p_uint64_t fields.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteRetransTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteRetransTotal_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteRetransTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// SWIGTYPE_p_uint64_t field with the same accessor pattern.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteSndDropTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteSndDropTotal_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteSndDropTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// SWIGTYPE_p_uint64_t field, read and written through native accessors.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteRcvDropTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteRcvDropTotal_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteRcvDropTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit wrapper field.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteRcvUndecryptTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteRcvUndecryptTotal_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteRcvUndecryptTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Back to the signed SWIGTYPE_p_int64_t wrapper, as for the packet counts earlier in the
    /// record.
    /// </summary>
    public SWIGTYPE_p_int64_t pktSentUniqueTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSentUniqueTotal_set(swigCPtr, SWIGTYPE_p_int64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_int64_t ret = new SWIGTYPE_p_int64_t(ModulePINVOKE.CSrtSocket_Statistics_pktSentUniqueTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Signed 64-bit wrapper field.
    /// </summary>
    public SWIGTYPE_p_int64_t pktRecvUniqueTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRecvUniqueTotal_set(swigCPtr, SWIGTYPE_p_int64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_int64_t ret = new SWIGTYPE_p_int64_t(ModulePINVOKE.CSrtSocket_Statistics_pktRecvUniqueTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit wrapper field.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteSentUniqueTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteSentUniqueTotal_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteSentUniqueTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Last unsigned 64-bit field among the names ending in Total.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteRecvUniqueTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteRecvUniqueTotal_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteRecvUniqueTotal_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// The fields from here on repeat many names from above without the Total suffix. They have
    /// their own native accessors, so they are separate fields, each written independently by
    /// GetStatistics.
    /// </summary>
    public SWIGTYPE_p_int64_t pktSent { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSent_set(swigCPtr, SWIGTYPE_p_int64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_int64_t ret = new SWIGTYPE_p_int64_t(ModulePINVOKE.CSrtSocket_Statistics_pktSent_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Signed 64-bit wrapper, like pktSent.
    /// </summary>
    public SWIGTYPE_p_int64_t pktRecv { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRecv_set(swigCPtr, SWIGTYPE_p_int64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_int64_t ret = new SWIGTYPE_p_int64_t(ModulePINVOKE.CSrtSocket_Statistics_pktRecv_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktSndLoss { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSndLoss_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktSndLoss_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRcvLoss { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvLoss_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvLoss_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRetrans { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRetrans_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRetrans_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRcvRetrans { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvRetrans_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvRetrans_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktSentACK { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSentACK_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktSentACK_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRecvACK { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRecvACK_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRecvACK_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktSentNAK { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSentNAK_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktSentNAK_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRecvNAK { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRecvNAK_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRecvNAK_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// double fields are marshalled by value, with no wrapper object and no rounding in managed
    /// code.
    /// </summary>
    public double mbpsSendRate { set {
      ModulePINVOKE.CSrtSocket_Statistics_mbpsSendRate_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      double ret = ModulePINVOKE.CSrtSocket_Statistics_mbpsSendRate_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// double field, read and written directly.
    /// </summary>
    public double mbpsRecvRate { set {
      ModulePINVOKE.CSrtSocket_Statistics_mbpsRecvRate_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      double ret = ModulePINVOKE.CSrtSocket_Statistics_mbpsRecvRate_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Signed 64-bit field exposed through SWIGTYPE_p_int64_t.
    /// </summary>
    public SWIGTYPE_p_int64_t usSndDuration { set {
      ModulePINVOKE.CSrtSocket_Statistics_usSndDuration_set(swigCPtr, SWIGTYPE_p_int64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_int64_t ret = new SWIGTYPE_p_int64_t(ModulePINVOKE.CSrtSocket_Statistics_usSndDuration_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktReorderDistance { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktReorderDistance_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktReorderDistance_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// double field by value.
    /// </summary>
    public double pktRcvAvgBelatedTime { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvAvgBelatedTime_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      double ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvAvgBelatedTime_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Signed 64-bit wrapper field. Each read creates a new owning wrapper.
    /// </summary>
    public SWIGTYPE_p_int64_t pktRcvBelated { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvBelated_set(swigCPtr, SWIGTYPE_p_int64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_int64_t ret = new SWIGTYPE_p_int64_t(ModulePINVOKE.CSrtSocket_Statistics_pktRcvBelated_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktSndDrop { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSndDrop_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktSndDrop_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRcvDrop { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvDrop_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvDrop_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRcvUndecrypt { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvUndecrypt_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvUndecrypt_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit field exposed through SWIGTYPE_p_uint64_t.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteSent { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteSent_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteSent_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit wrapper field.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteRecv { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteRecv_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteRecv_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit wrapper field.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteRcvLoss { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteRcvLoss_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteRcvLoss_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit wrapper field.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteRetrans { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteRetrans_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteRetrans_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit wrapper field.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteSndDrop { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteSndDrop_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteSndDrop_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit wrapper field.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteRcvDrop { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteRcvDrop_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteRcvDrop_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit wrapper field.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteRcvUndecrypt { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteRcvUndecrypt_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteRcvUndecrypt_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Signed 64-bit wrapper field.
    /// </summary>
    public SWIGTYPE_p_int64_t pktSentUnique { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSentUnique_set(swigCPtr, SWIGTYPE_p_int64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_int64_t ret = new SWIGTYPE_p_int64_t(ModulePINVOKE.CSrtSocket_Statistics_pktSentUnique_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Signed 64-bit wrapper field.
    /// </summary>
    public SWIGTYPE_p_int64_t pktRecvUnique { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRecvUnique_set(swigCPtr, SWIGTYPE_p_int64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_int64_t ret = new SWIGTYPE_p_int64_t(ModulePINVOKE.CSrtSocket_Statistics_pktRecvUnique_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit wrapper field.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteSentUnique { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteSentUnique_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteSentUnique_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Unsigned 64-bit wrapper field.
    /// </summary>
    public SWIGTYPE_p_uint64_t byteRecvUnique { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteRecvUnique_set(swigCPtr, SWIGTYPE_p_uint64_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      SWIGTYPE_p_uint64_t ret = new SWIGTYPE_p_uint64_t(ModulePINVOKE.CSrtSocket_Statistics_byteRecvUnique_get(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// double field by value.
    /// </summary>
    public double usPktSndPeriod { set {
      ModulePINVOKE.CSrtSocket_Statistics_usPktSndPeriod_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      double ret = ModulePINVOKE.CSrtSocket_Statistics_usPktSndPeriod_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktFlowWindow { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktFlowWindow_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktFlowWindow_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktCongestionWindow { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktCongestionWindow_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktCongestionWindow_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktFlightSize { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktFlightSize_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktFlightSize_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// double field by value.
    /// </summary>
    public double msRTT { set {
      ModulePINVOKE.CSrtSocket_Statistics_msRTT_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      double ret = ModulePINVOKE.CSrtSocket_Statistics_msRTT_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// double field by value.
    /// </summary>
    public double mbpsBandwidth { set {
      ModulePINVOKE.CSrtSocket_Statistics_mbpsBandwidth_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      double ret = ModulePINVOKE.CSrtSocket_Statistics_mbpsBandwidth_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int byteAvailSndBuf { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteAvailSndBuf_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_byteAvailSndBuf_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int byteAvailRcvBuf { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteAvailRcvBuf_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_byteAvailRcvBuf_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// double field by value.
    /// </summary>
    public double mbpsMaxBW { set {
      ModulePINVOKE.CSrtSocket_Statistics_mbpsMaxBW_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      double ret = ModulePINVOKE.CSrtSocket_Statistics_mbpsMaxBW_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int byteMSS { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteMSS_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_byteMSS_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktSndBuf { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSndBuf_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktSndBuf_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int byteSndBuf { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteSndBuf_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_byteSndBuf_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int msSndBuf { set {
      ModulePINVOKE.CSrtSocket_Statistics_msSndBuf_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_msSndBuf_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int msSndTsbPdDelay { set {
      ModulePINVOKE.CSrtSocket_Statistics_msSndTsbPdDelay_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_msSndTsbPdDelay_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRcvBuf { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvBuf_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvBuf_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int byteRcvBuf { set {
      ModulePINVOKE.CSrtSocket_Statistics_byteRcvBuf_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_byteRcvBuf_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int msRcvBuf { set {
      ModulePINVOKE.CSrtSocket_Statistics_msRcvBuf_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_msRcvBuf_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int msRcvTsbPdDelay { set {
      ModulePINVOKE.CSrtSocket_Statistics_msRcvTsbPdDelay_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_msRcvTsbPdDelay_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value, starting a group whose names contain Filter.
    /// </summary>
    public int pktSndFilterExtraTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSndFilterExtraTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktSndFilterExtraTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRcvFilterExtraTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvFilterExtraTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvFilterExtraTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRcvFilterSupplyTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvFilterSupplyTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvFilterSupplyTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRcvFilterLossTotal { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvFilterLossTotal_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvFilterLossTotal_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktSndFilterExtra { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktSndFilterExtra_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktSndFilterExtra_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRcvFilterExtra { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvFilterExtra_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvFilterExtra_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRcvFilterSupply { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvFilterSupply_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvFilterSupply_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// int field by value.
    /// </summary>
    public int pktRcvFilterLoss { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktRcvFilterLoss_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktRcvFilterLoss_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// The last field in the record, an int by value. Like every other field, setting it changes
    /// only this native record.
    /// </summary>
    public int pktReorderTolerance { set {
      ModulePINVOKE.CSrtSocket_Statistics_pktReorderTolerance_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } get {
      int ret = ModulePINVOKE.CSrtSocket_Statistics_pktReorderTolerance_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

    /// <summary>
    /// Allocates a fresh native record through new_CSrtSocket_Statistics and owns it. This is the
    /// usual way to get a target for GetStatistics, and the pending check runs after the handle has
    /// already been stored.
    /// </summary>
    public Statistics() : this(ModulePINVOKE.new_CSrtSocket_Statistics(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
}
