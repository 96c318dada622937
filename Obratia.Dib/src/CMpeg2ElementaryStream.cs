/*
 * Wraps a native MPEG-2 elementary stream object behind a managed handle and forwards every call
 * through ModulePINVOKE, rethrowing any exception the native side left pending. A wrapper either
 * owns its native object, deleting it on Dispose or finalization, or only borrows it. Upcast turns
 * a generic CObject into this wrapper by raising the native reference count and taking ownership
 * of that extra reference. The assemble and fragment methods hand packets and samples to the
 * native object, and the Get and Clear methods read or empty the packet and sample collections it
 * keeps.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg2ElementaryStream : CObject, global::System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, so the wrapper stays reachable for the length of each
  /// native call; it is reset to zero on disposal, which makes later Dispose calls do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes no reference itself; pass true only when handing over a native object this wrapper
  /// should delete.
  /// </summary>
  public CMpeg2ElementaryStream(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2ElementaryStream obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer rather than
    // managed code throwing NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CMpeg2ElementaryStream() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking the instance keeps two concurrent Dispose calls from both seeing a nonzero handle
    // and deleting twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ElementaryStream(swigCPtr);
        }
        // Cleared even for borrowed pointers, so after disposal each forwarding method passes a
        // null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  
// CObject:
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for this object's CObject-interface pointer; Upcast methods build their
    // wrappers from that pointer.
    return new HandleRef(this, ModulePINVOKE.CMpeg2ElementaryStream_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

    public static void AutoUpcast(ref CMpeg2ElementaryStream dibObject) {
          }

    public static CMpeg2ElementaryStream Upcast(CObject dibObject) {
    if (dibObject == null)
    {
      return null;
    }

    // Increment the ref counter since multiple C# objects can call into the one C++ object.
    dibObject.Acquire();

    // No type check happens here, so the caller must know the object really is this type; the new
    // wrapper owns the reference taken by Acquire and deletes through
    // delete_CMpeg2ElementaryStream when disposed.
    CMpeg2ElementaryStream derived = new CMpeg2ElementaryStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  /// <summary>
  /// Provides properties for easier viewing of details using a debugger.
  /// </summary>
  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  public byte GetStreamIdentifier() {
    // Each forwarding method checks for a pending native exception right after the call and throws
    // it, so a native error surfaces as a managed exception and the return value is discarded.
    byte ret = ModulePINVOKE.CMpeg2ElementaryStream_GetStreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetStreamIdentifier(byte value) {
    // The native result is wrapped with ownership (true), so the Result wrapper manages it.
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStream_SetStreamIdentifier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSubstreamIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2ElementaryStream_GetSubstreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSubstreamIdentifier(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStream_SetSubstreamIdentifier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AssemblePackets(SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t packets) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStream_AssemblePackets(swigCPtr, SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t.getCPtr(packets)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AssemblePacket(CMpeg2ElementaryPacket packet) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStream_AssemblePacket(swigCPtr, CMpeg2ElementaryPacket.getCPtr(packet)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2MediaSample_t GetSamples() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ElementaryStream_GetSamples(swigCPtr);
    // The enumerator is created without ownership (false), so disposing it deletes nothing and it
    // depends on this stream's native object staying alive; a zero pointer yields null.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2MediaSample_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2MediaSample_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ClearSamples() {
    ModulePINVOKE.CMpeg2ElementaryStream_ClearSamples(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result ClearFirstSample() {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStream_ClearFirstSample(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result FragmentSample(CMpeg2MediaSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStream_FragmentSample(swigCPtr, CMpeg2MediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t GetPackets() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ElementaryStream_GetPackets(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ElementaryPacket_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ClearPackets() {
    ModulePINVOKE.CMpeg2ElementaryStream_ClearPackets(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ClearPayload() {
    ModulePINVOKE.CMpeg2ElementaryStream_ClearPayload(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Result Fragment() {
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStream_Fragment(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result LoopbackTest(CStream reader, CStream writer) {
    // Static: the two CStream wrappers go straight to native code, and no stream instance is
    // involved.
    Result ret = new Result(ModulePINVOKE.CMpeg2ElementaryStream_LoopbackTest(CStream.getCPtr(reader), CStream.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2ElementaryStream_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2ElementaryStream_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    // Declared virtual instead of override, so it hides object.GetHashCode; calls made through an
    // object reference use the base implementation.
    int ret = ModulePINVOKE.CMpeg2ElementaryStream_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ElementaryStream_ToString(swigCPtr);
    // Returns an owned CString rather than string, which hides object.ToString; a zero native
    // pointer yields null, and AutoUpcast is then given the chance to replace the wrapper.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Raises the native reference count, as Upcast does before wrapping; Release lowers it and
    // GetReferences reads it.
    ModulePINVOKE.CMpeg2ElementaryStream_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2ElementaryStream_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2ElementaryStream_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is initialized, and fixed after that.
  /// </summary>
  public readonly static byte ReservedStreamType = ModulePINVOKE.CMpeg2ElementaryStream_ReservedStreamType_get();
  public readonly static byte PrivateStreamType = ModulePINVOKE.CMpeg2ElementaryStream_PrivateStreamType_get();
  public readonly static byte DigiCipher2TextStreamType = ModulePINVOKE.CMpeg2ElementaryStream_DigiCipher2TextStreamType_get();
}
}
