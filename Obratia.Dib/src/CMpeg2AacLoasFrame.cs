/*
 * Wraps a native CMpeg2AacLoasFrame object behind a HandleRef and forwards reads, writes, length
 * queries and config access to ModulePINVOKE entry points. A wrapper either owns its native
 * pointer or just borrows it. The default constructor, the static Read and Upcast create owning
 * wrappers, and Dispose or the finalizer deletes an owned object once. After most native calls, an
 * exception the native layer recorded is rethrown in managed code. Frames and buffers returned
 * through out parameters pass through a small unmanaged slot that is always freed.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Obratia.Dib {
public class CMpeg2AacLoasFrame : CObject, IDisposable {
  /// <summary>
  /// Native pointer, held in a HandleRef that names this wrapper so the wrapper stays reachable
  /// while a call that passes it is running. Dispose sets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is protected so Dispose can clear it
  /// before deleting.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps cPtr as given, without checking it. Pass cMemoryOwn true only when nothing else will
  /// delete the pointer, because Dispose deletes any owned pointer.
  /// </summary>
  public CMpeg2AacLoasFrame(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2AacLoasFrame obj) {
    // A null wrapper maps to a zero handle, so a null frame argument reaches native code as a null
    // pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg2AacLoasFrame() {
    // Finalizer path, used only when Dispose was never called, since Dispose suppresses
    // finalization.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps concurrent Dispose calls on this instance from both deleting. The flag is
  /// cleared before the delete and the handle is zeroed after it, so a second call finds a zero
  /// handle and does nothing. A non-owning wrapper only drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AacLoasFrame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// EditorBrowsableState.Never hides this explicit CObject member from editor completion. It is
  /// reached through a CObject reference, as Upcast does, and returns the converted interface
  /// pointer with this wrapper as the HandleRef owner.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2AacLoasFrame_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty body, so the reference passed in comes back unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2AacLoasFrame dibObject) { }    
  /// <summary>
  /// Null in gives null out. Otherwise the source is Acquired before its interface pointer is
  /// wrapped in a new owning frame. Disposing the result then deletes through that pointer, while
  /// the source object stays usable.
  /// </summary>
  public static CMpeg2AacLoasFrame Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    } else {
      dibObject.Acquire();
      CMpeg2AacLoasFrame ret = new CMpeg2AacLoasFrame(dibObject.GetInterfaceCPtr().Handle, true);
      CMpeg2AacLoasFrame.AutoUpcast(ref ret);
      return ret;
    }
  }
  
  /// <summary>
  /// Builds a new debug view through Module.DebugProperties.Create on every get.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Passed to the static Read as its int value: NoAlignment 0, LengthAlignment 1, HeaderAlignment
  /// 2.
  /// </summary>
  public enum Alignment {
    NoAlignment,
    LengthAlignment,
    HeaderAlignment 
  }

  public static Result Read(CMemoryStream stream, CMpeg2AacLoasFrame.Alignment alignment, out CMpeg2AacLoasFrame frame) {
    // An 8-byte unmanaged slot is cleared to null and passed by pointer, and the native Read may
    // store a new frame's address in it. Because the slot starts as null, a call that stores
    // nothing gives a null frame.
    IntPtr frame_in = Marshal.AllocHGlobal(8);
    HandleRef frame_ptr = new HandleRef(frame_in, frame_in);
    Marshal.WriteIntPtr(frame_in, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2AacLoasFrame_Read__SWIG_0(CMemoryStream.getCPtr(stream), (int)alignment, frame_ptr), true);
      // Even when this throws, the finally block still runs, so frame is always assigned and the
      // slot is always freed.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The slot is read before FreeHGlobal, because its memory must not be touched afterwards.
      IntPtr frame_iptr = Marshal.ReadIntPtr(frame_in);
      Marshal.FreeHGlobal(frame_in);

      if(frame_iptr == IntPtr.Zero) {
        frame = null;
      } else {
        // The caller owns this frame and should Dispose it.
        frame = new CMpeg2AacLoasFrame(frame_iptr, true);
        CMpeg2AacLoasFrame.AutoUpcast(ref frame);
      }
    }
  }

  /// <summary>
  /// Static, and needs no frame instance. It takes a raw header pointer that the caller keeps valid
  /// for the duration of the call.
  /// </summary>
  public static int GetFrameLength(IntPtr header) {
    int ret = ModulePINVOKE.CMpeg2AacLoasFrame_GetFrameLength(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counterpart of GetFrameLength: the native code writes length into the header at the raw
  /// pointer, and the outcome comes back as an owned Result.
  /// </summary>
  public static Result SetFrameLength(IntPtr header, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacLoasFrame_SetFrameLength(header, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an empty native frame that this wrapper owns. The pending-exception check runs only
  /// after the chained constructor has stored the pointer.
  /// </summary>
  public CMpeg2AacLoasFrame() : this(ModulePINVOKE.new_CMpeg2AacLoasFrame(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetPosition() {
    long ret = ModulePINVOKE.CMpeg2AacLoasFrame_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_CMpeg4AudioStreamMuxConfig GetAudioStreamConfig() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2AacLoasFrame_GetAudioStreamConfig(swigCPtr);
    // Wrapped with ownership false, so disposing the returned object leaves the native config
    // untouched. A null native pointer gives null.
    SWIGTYPE_p_CMpeg4AudioStreamMuxConfig ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_CMpeg4AudioStreamMuxConfig(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAudioStreamConfig(SWIGTYPE_p_CMpeg4AudioStreamMuxConfig config) {
    // A null config goes through getCPtr and reaches the native setter as a null pointer.
    Result ret = new Result(ModulePINVOKE.CMpeg2AacLoasFrame_SetAudioStreamConfig(swigCPtr, SWIGTYPE_p_CMpeg4AudioStreamMuxConfig.getCPtr(config)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Read once from the native library when the type is initialized, not on each use.
  /// </summary>
  public static readonly int SamplesPerFrame = ModulePINVOKE.CMpeg2AacLoasFrame_SamplesPerFrame_get();
  public SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig GetAudioSpecificConfig() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2AacLoasFrame_GetAudioSpecificConfig(swigCPtr);
    // Like the stream config getter, this wrapper does not own the pointer it returns.
    SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetBuffer() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2AacLoasFrame_GetBuffer(swigCPtr);
    // Unlike the config getters, the buffer is wrapped with ownership true, so disposing it
    // deletes the native buffer object.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetFrame(out CByteArray buffer) {
    // Same null-cleared slot pattern as the static Read: buffer is null when the native call
    // stores nothing, and is otherwise an owning CByteArray.
    IntPtr buffer_in = Marshal.AllocHGlobal(8);
    HandleRef buffer_ptr = new HandleRef(buffer_in, buffer_in);
    Marshal.WriteIntPtr(buffer_in, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2AacLoasFrame_GetFrame(swigCPtr, buffer_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr buffer_iptr = Marshal.ReadIntPtr(buffer_in);
      Marshal.FreeHGlobal(buffer_in);

      if(buffer_iptr == IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(buffer_iptr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg2AacLoasFrame_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills this existing frame from stream using a length the caller supplies. The static Read
  /// instead creates a new frame from a CMemoryStream.
  /// </summary>
  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacLoasFrame_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacLoasFrame_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The type code, type test, hash and text below are all answered by the native object, not by
  /// the managed class.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2AacLoasFrame_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2AacLoasFrame_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2AacLoasFrame_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2AacLoasFrame_ToString(swigCPtr);
    // The caller owns the returned CString. It is null when the native side returns no string.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward to the native object's reference operations and
  /// never change swigCMemOwn. Upcast relies on Acquire.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2AacLoasFrame_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2AacLoasFrame_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2AacLoasFrame_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
