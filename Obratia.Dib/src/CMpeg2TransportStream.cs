/*
 * Wraps a native MPEG-2 transport stream object in a managed class that holds its pointer and
 * forwards every call through ModulePINVOKE. A stream is created from a program map section and
 * element. Assemble takes one transport packet, and the two Fragment overloads take elementary
 * packets. Elementary and transport packet collections can be read and cleared separately. After
 * each native call, an error recorded by the native side is rethrown as a managed exception. The
 * native object is deleted only by a wrapper that owns it, either from Dispose or from the
 * finalizer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2TransportStream : CObject, IDisposable {
  /// <summary>
  /// The HandleRef names this wrapper as its owner, so the GC keeps the wrapper alive until each
  /// P/Invoke call returns. Without that, the finalizer could delete the native object in the
  /// middle of a call. The handle becomes zero once the wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose must delete the native object. It is cleared before the delete, so the
  /// native object is deleted at most once however often Dispose runs.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without any native call, so there is no pending-exception check.
  /// cMemoryOwn decides whether this wrapper will later delete the object.
  /// </summary>
  public CMpeg2TransportStream(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so the native side receives a null pointer instead of the
  /// managed code throwing NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2TransportStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose() was never called, because Dispose() suppresses finalization. It
  /// passes false.
  /// </summary>
  ~CMpeg2TransportStream() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The finalizer runs on its own thread, so the lock keeps the check, delete and reset together
    // as one step.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2TransportStream(swigCPtr);
        }
        // The handle is zeroed even when the wrapper does not own the object, so every later
        // Dispose and every later getCPtr use sees a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// This is an explicit CObject implementation hidden from editors. It asks the native side for
  /// this object's CObject interface pointer, which is what the Upcast methods wrap.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() { return new HandleRef(this, ModulePINVOKE.CMpeg2TransportStream_CObject_GetInterfaceCPtr(swigCPtr.Handle)); }

  /// <summary>
  /// Read once from the native side during type initialization. It is the value to pass to IsType
  /// or to compare with GetCObjectType.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2TransportStream_Type_get();

  public static void AutoUpcast(ref CMpeg2TransportStream dibObject) {
}

/* Upcast a CObject to its proper type. Ownership is passed to the caller so we need to acquire the base interface: */
  public static CMpeg2TransportStream Upcast(CObject dibObject) {
    // A null input returns null without touching any native reference.
    if (dibObject == null) return null;
    // The new wrapper owns the pointer it wraps. Acquiring first gives it its own native
    // reference, so the reference that dibObject still uses is not taken over.
    dibObject.Acquire();
    CMpeg2TransportStream ret = new CMpeg2TransportStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /* DebugProperties property */
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates the native object and wraps it as owned. If the native side flagged an error, the
  /// exception leaves the constructor after the wrapper already exists, so its finalizer still runs
  /// Dispose.
  /// </summary>
  public CMpeg2TransportStream(CMpeg2ProgramMapSection section, CMpeg2ProgramMapElement element) : this(ModulePINVOKE.new_CMpeg2TransportStream(CMpeg2ProgramMapSection.getCPtr(section), CMpeg2ProgramMapElement.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2ProgramMapSection GetSection() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2TransportStream_GetSection(swigCPtr);
    // A zero pointer becomes null. Any other pointer becomes an owning wrapper that the caller
    // should dispose.
    CMpeg2ProgramMapSection ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramMapSection(cPtr, true);
    CMpeg2ProgramMapSection.AutoUpcast(ref ret);
    // The check runs after wrapping, so a pointer returned alongside an error is already held by a
    // wrapper when the exception is thrown.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2ProgramMapElement GetElement() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2TransportStream_GetElement(swigCPtr);
    CMpeg2ProgramMapElement ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramMapElement(cPtr, true);
    CMpeg2ProgramMapElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetStreamType() {
    byte ret = ModulePINVOKE.CMpeg2TransportStream_GetStreamType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetPacketIdentifier() {
    ushort ret = ModulePINVOKE.CMpeg2TransportStream_GetPacketIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Assemble(Mpeg2TransportPacket transport_packet) {
    // The returned Result owns its native result. A null packet reaches the native side as a zero
    // pointer through getCPtr.
    Result ret = new Result(ModulePINVOKE.CMpeg2TransportStream_Assemble(swigCPtr, Mpeg2TransportPacket.getCPtr(transport_packet)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetElementaryPacketCount() {
    int ret = ModulePINVOKE.CMpeg2TransportStream_GetElementaryPacketCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t GetElementaryPackets() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2TransportStream_GetElementaryPackets(swigCPtr);
    // The wrapper is created with cMemoryOwn false, so disposing it never deletes the native
    // enumerator.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ClearElementaryPackets() {
    ModulePINVOKE.CMpeg2TransportStream_ClearElementaryPackets(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overloads are selected by argument type. One passes a whole enumerator, the other a single
  /// packet, and each goes to its own native entry point.
  /// </summary>
  public Result Fragment(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t elementary_packets) {
    Result ret = new Result(ModulePINVOKE.CMpeg2TransportStream_Fragment__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t.getCPtr(elementary_packets)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Fragment(CMpeg2ElementaryPacket elementary_packet) {
    Result ret = new Result(ModulePINVOKE.CMpeg2TransportStream_Fragment__SWIG_1(swigCPtr, CMpeg2ElementaryPacket.getCPtr(elementary_packet)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__Mpeg2TransportPacket_t GetTransportPackets() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2TransportStream_GetTransportPackets(swigCPtr);
    // Like the elementary-packet enumerator, this array wrapper does not own its pointer, and
    // disposing it frees nothing natively.
    SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__Mpeg2TransportPacket_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CValueArrayT_Obratia__Dib__Mpeg2TransportPacket_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ClearTransportPackets() {
    ModulePINVOKE.CMpeg2TransportStream_ClearTransportPackets(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so no instance pointer is passed. Only the reader and writer stream handles reach the
  /// native side.
  /// </summary>
  public static Result LoopbackTest(CStream reader, CStream writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2TransportStream_LoopbackTest(CStream.getCPtr(reader), CStream.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2TransportStream_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2TransportStream_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2TransportStream_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native CString wrapper that owns its pointer, or null for a zero pointer, rather
  /// than a managed string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2TransportStream_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds one native reference. Each Acquire should be balanced by a Release, and GetReferences
  /// reports the current count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2TransportStream_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2TransportStream_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2TransportStream_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
