/*
 * Wraps a native CMpeg2Ac3Frame object behind an owning or borrowing handle, using the same
 * dispose, upcast and pending-exception pattern as the other frame wrappers. Static helpers return
 * frame length and sample rate from either a raw syncinfo pointer or a single code byte, without
 * needing a frame instance. A frame comes from the static Read over a CMemoryStream, from the
 * default or copy constructor, or from SetBuffer and the instance Read overloads on an existing
 * frame. Write, GetLength and GetSampleRate then work on that native state.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Obratia.Dib {
public class CMpeg2Ac3Frame : CObject, IDisposable {
  /// <summary>
  /// Set to a zero handle by Dispose. Native calls made on a disposed wrapper receive that zero
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object. Acquire and Release never change it.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2Ac3Frame(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Ac3Frame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg2Ac3Frame() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // The flag is cleared before the native delete and the handle is zeroed after, so any later
      // Dispose, including the finalizer's, does nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Ac3Frame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2Ac3Frame_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2Ac3Frame dibObject) { }    
  /// <summary>
  /// Null stays null. Otherwise the source is Acquired before its interface pointer is wrapped in
  /// an owning frame.
  /// </summary>
  public static CMpeg2Ac3Frame Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    } else {
      dibObject.Acquire();
      CMpeg2Ac3Frame ret = new CMpeg2Ac3Frame(dibObject.GetInterfaceCPtr().Handle, true);
      CMpeg2Ac3Frame.AutoUpcast(ref ret);
      return ret;
    }
  }
  
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Both GetFrameLength overloads are static. This one reads syncinfo memory at a raw pointer that
  /// the caller keeps valid during the call, and the next one takes only the frmsizcod byte.
  /// </summary>
  public static int GetFrameLength(IntPtr syncinfo) {
    int ret = ModulePINVOKE.CMpeg2Ac3Frame_GetFrameLength__SWIG_0(syncinfo);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetFrameLength(byte frmsizcod) {
    int ret = ModulePINVOKE.CMpeg2Ac3Frame_GetFrameLength__SWIG_1(frmsizcod);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors GetFrameLength. The byte overload takes a fscod_frmsizcod value, and the instance
  /// GetSampleRate further down asks an existing frame instead.
  /// </summary>
  public static int GetSampleRate(IntPtr syncinfo) {
    int ret = ModulePINVOKE.CMpeg2Ac3Frame_GetSampleRate__SWIG_0(syncinfo);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetSampleRate(byte fscod_frmsizcod) {
    int ret = ModulePINVOKE.CMpeg2Ac3Frame_GetSampleRate__SWIG_1(fscod_frmsizcod);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// final is passed straight to the native Read. The new frame comes back through a null-cleared
  /// 8-byte unmanaged slot that the finally block reads, frees and wraps, so frame is set and the
  /// slot freed even when a pending exception is rethrown.
  /// </summary>
  public static Result Read(CMemoryStream stream, bool final, out CMpeg2Ac3Frame frame) {
    IntPtr frame_in = Marshal.AllocHGlobal(8);
    HandleRef frame_ptr = new HandleRef(frame_in, frame_in);
    Marshal.WriteIntPtr(frame_in, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Frame_Read__SWIG_0(CMemoryStream.getCPtr(stream), final, frame_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr frame_iptr = Marshal.ReadIntPtr(frame_in);
      Marshal.FreeHGlobal(frame_in);

      if(frame_iptr == IntPtr.Zero) {
        frame = null;
      } else {
        // The caller owns the returned frame and should Dispose it.
        frame = new CMpeg2Ac3Frame(frame_iptr, true);
        CMpeg2Ac3Frame.AutoUpcast(ref frame);
      }
    }
  }

  public CMpeg2Ac3Frame() : this(ModulePINVOKE.new_CMpeg2Ac3Frame__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: a null frame is passed as a null pointer, and the new wrapper owns its own
  /// native frame.
  /// </summary>
  public CMpeg2Ac3Frame(CMpeg2Ac3Frame frame) : this(ModulePINVOKE.new_CMpeg2Ac3Frame__SWIG_1(CMpeg2Ac3Frame.getCPtr(frame)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetPosition() {
    long ret = ModulePINVOKE.CMpeg2Ac3Frame_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetBuffer() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Ac3Frame_GetBuffer(swigCPtr);
    // Owning CByteArray wrapper, or null when the native call returns no buffer.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The SetBuffer overloads take a CByteArray, a CByteArray with a length, or length bytes at a
  /// raw pointer that must stay valid during the call.
  /// </summary>
  public Result SetBuffer(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Frame_SetBuffer__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBuffer(CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Frame_SetBuffer__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBuffer(IntPtr date, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Frame_SetBuffer__SWIG_2(swigCPtr, date, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSampleRate() {
    int ret = ModulePINVOKE.CMpeg2Ac3Frame_GetSampleRate__SWIG_2(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg2Ac3Frame_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without a length, the amount read is left to the native code. The overload below passes the
  /// caller's length instead.
  /// </summary>
  public Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Frame_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Frame_Read__SWIG_2(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serializes this frame to stream. Failure is reported through the owned Result, not as an
  /// exception, unless the native layer recorded one.
  /// </summary>
  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Frame_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2Ac3Frame_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2Ac3Frame_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2Ac3Frame_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Ac3Frame_ToString(swigCPtr);
    // The caller owns the returned CString, which is null when the native side returns none.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native object's reference operations. Upcast
  /// uses Acquire before wrapping.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2Ac3Frame_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2Ac3Frame_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2Ac3Frame_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
