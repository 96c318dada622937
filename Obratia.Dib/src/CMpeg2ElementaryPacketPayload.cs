/*
 * Wraps a native MPEG-2 elementary packet payload object behind a handle, forwarding each call to
 * ModulePINVOKE and rethrowing any exception the native side left pending. Whether the wrapper
 * deletes the native object is set by swigCMemOwn at construction, and Dispose, explicit or from
 * the finalizer, clears the handle. Begin and GetPacket return native objects through an unmanaged
 * pointer slot that is zeroed, filled by the native call, then read, freed and wrapped as owning
 * in a finally block. Upcast wraps another CObject's interface pointer after calling Acquire on
 * it.
 */
namespace Obratia.Dib {

using global::System;
using global::System.Runtime.InteropServices;

public class CMpeg2ElementaryPacketPayload : CObject, global::System.IDisposable {
  /// <summary>
  /// Native pointer plus this wrapper as the HandleRef wrapper, so the wrapper stays reachable for
  /// the length of each native call; Dispose sets it to zero.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose calls the native delete.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn true, this wrapper deletes the native object on Dispose; with false it only
  /// drops the pointer.
  /// </summary>
  public CMpeg2ElementaryPacketPayload(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2ElementaryPacketPayload obj) {
    // A null wrapper becomes a zero handle, so native calls get a null pointer instead of the
    // managed side throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg2ElementaryPacketPayload() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already handled, so the finalizer is kept from running Dispose again.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The finalizer and an explicit Dispose can both reach this; the check and reset run under one
    // lock so delete is called at most once.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before delete, so a later Dispose cannot reach delete again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ElementaryPacketPayload(swigCPtr);
        }
        // Reset even for non-owning wrappers, so getCPtr returns a zero handle afterwards.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    // The native side returns the pointer for this object's CObject interface, which can differ
    // from swigCPtr.
    global::System.IntPtr ptr = ModulePINVOKE.CMpeg2ElementaryPacketPayload_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new global::System.Runtime.InteropServices.HandleRef(this, ptr);
  }

  public static void AutoUpcast(ref CMpeg2ElementaryPacketPayload dibObject) {
  }

  public static CMpeg2ElementaryPacketPayload Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    // Built from the interface pointer and marked owning; Acquire was called on the source first.
    CMpeg2ElementaryPacketPayload ret = new CMpeg2ElementaryPacketPayload(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get {return Module.DebugProperties.Create(this);}
  }

  public CMpeg2ElementaryPacketPayload() : this(ModulePINVOKE.new_CMpeg2ElementaryPacketPayload(), true) {
    // Native errors are stored as pending rather than thrown across the boundary, so every call
    // checks and rethrows right after it returns.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result AddPacket(CMpeg2ElementaryPacket item) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacketPayload_AddPacket(swigCPtr, CMpeg2ElementaryPacket.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Begin(out CMemoryStream stream) {
    // Eight bytes hold one pointer on both 32-bit and 64-bit processes.
    IntPtr CMemoryStream_list_ptr = Marshal.AllocHGlobal(8);
    HandleRef CMemoryStream_list = new HandleRef(CMemoryStream_list_ptr, CMemoryStream_list_ptr);
    // Zeroed first, so if the native call writes nothing, the finally block sees zero and stream
    // becomes null.
    Marshal.WriteIntPtr(CMemoryStream_list_ptr, global::System.IntPtr.Zero);
    try {
        Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacketPayload_Begin(swigCPtr, CMemoryStream_list), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    } finally {
        IntPtr ptr = Marshal.ReadIntPtr(CMemoryStream_list_ptr);
        Marshal.FreeHGlobal(CMemoryStream_list_ptr);
        if(ptr == IntPtr.Zero) {
          stream = null; 
        } else {
          // The returned native object is wrapped as owning, so disposing the stream deletes it.
          stream = new CMemoryStream(ptr, true);
          CMemoryStream.AutoUpcast(ref stream);
        }
    }
  }

  public Result GetPacket(long position, out CMpeg2ElementaryPacket packet, out int offset) {
    IntPtr CMpeg2ElementaryPacket_list_ptr = Marshal.AllocHGlobal(8);
    HandleRef CMpeg2ElementaryPacket_list = new HandleRef(CMpeg2ElementaryPacket_list_ptr, CMpeg2ElementaryPacket_list_ptr);
    Marshal.WriteIntPtr(CMpeg2ElementaryPacket_list_ptr, global::System.IntPtr.Zero);
    try {
        // offset is written directly through the marshaller, unlike packet, which comes back
        // through the pointer slot.
        Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacketPayload_GetPacket(swigCPtr, position, CMpeg2ElementaryPacket_list, out offset), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    } finally {
        IntPtr ptr = Marshal.ReadIntPtr(CMpeg2ElementaryPacket_list_ptr);
        Marshal.FreeHGlobal(CMpeg2ElementaryPacket_list_ptr);
        if(ptr == IntPtr.Zero) {
          packet = null; 
        } else {
          packet = new CMpeg2ElementaryPacket(ptr, true);
          CMpeg2ElementaryPacket.AutoUpcast(ref packet);
        }
    }
  }

  public Result End(CMemoryStream stream) {
    // A null stream is passed as a zero handle via getCPtr.
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryPacketPayload_End(swigCPtr, CMemoryStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reset() {
    ModulePINVOKE.CMpeg2ElementaryPacketPayload_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CMpeg2ElementaryPacketPayload_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2ElementaryPacketPayload_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2ElementaryPacketPayload_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2ElementaryPacketPayload_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ElementaryPacketPayload_ToString(swigCPtr);
    // A zero pointer gives null; otherwise the string is wrapped as owning.
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    // Checked after wrapping; if it throws, ret is dropped and left to its finalizer.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMpeg2ElementaryPacketPayload_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2ElementaryPacketPayload_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2ElementaryPacketPayload_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
