/*
 * Wraps a native SEI message made of an integer payload type and a byte-array payload. Getters,
 * setters, length and serialisation calls are forwarded through ModulePINVOKE on the handle in
 * swigCPtr, each followed by the same pending-exception check as the list wrapper. Payload type
 * codes are read from the native library once, at class initialisation. Read and Write take reader
 * and writer wrappers, and report success through an owning Result.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4AvcSeiMessage : CObject, IDisposable {
  /// <summary>
  /// Native message handle; HandleRef keeps this wrapper alive for the duration of each native
  /// call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native message; it is cleared before the delete so the
  /// message is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg4AvcSeiMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4AvcSeiMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg4AvcSeiMessage() {
    Dispose();
  }

  /// <summary>
  /// The lock, the zero-handle check and SuppressFinalize work as in the list wrapper: an owned
  /// message is deleted once and the handle is then zeroed.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4AvcSeiMessage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg4AvcSeiMessage_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// These type codes come from the native library at class initialisation rather than from
  /// literals; compare GetPayloadType results against them.
  /// </summary>
  public static readonly int BufferingPeriod = ModulePINVOKE.CMpeg4AvcSeiMessage_BufferingPeriod_get();
  public static readonly int PictureTiming = ModulePINVOKE.CMpeg4AvcSeiMessage_PictureTiming_get();
  public static readonly int UserDataRegistered = ModulePINVOKE.CMpeg4AvcSeiMessage_UserDataRegistered_get();
  public static readonly int UserDataUnregistered = ModulePINVOKE.CMpeg4AvcSeiMessage_UserDataUnregistered_get();
  public static readonly int MasteringDisplayColorVolume = ModulePINVOKE.CMpeg4AvcSeiMessage_MasteringDisplayColorVolume_get();
  public static readonly int ContentLightLevelInfo = ModulePINVOKE.CMpeg4AvcSeiMessage_ContentLightLevelInfo_get();

  public CMpeg4AvcSeiMessage() : this(ModulePINVOKE.new_CMpeg4AvcSeiMessage(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetPayloadType() {
    int ret = ModulePINVOKE.CMpeg4AvcSeiMessage_GetPayloadType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Any int is forwarded unchanged; whether the value is accepted is decided natively and reported
  /// through Result.
  /// </summary>
  public Result SetPayloadType(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcSeiMessage_SetPayloadType(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null when the native call returns a zero pointer; otherwise the caller owns the returned
  /// CByteArray wrapper.
  /// </summary>
  public CByteArray GetPayload() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcSeiMessage_GetPayload(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null payload reaches the native call as a zero pointer through getCPtr.
  /// </summary>
  public Result SetPayload(CByteArray payload) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcSeiMessage_SetPayload(swigCPtr, CByteArray.getCPtr(payload)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg4AvcSeiMessage_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the reader's handle; the native result is wrapped with ownership and any pending native
  /// error is thrown after wrapping.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcSeiMessage_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors Read, writing through the writer's handle.
  /// </summary>
  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcSeiMessage_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg4AvcSeiMessage_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg4AvcSeiMessage_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.GetHashCode rather than overriding it, so only calls through this class's type
  /// use the native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg4AvcSeiMessage_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcSeiMessage_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changes the native reference count only; that count is separate from swigCMemOwn and from
  /// Dispose.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg4AvcSeiMessage_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg4AvcSeiMessage_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg4AvcSeiMessage_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
