/*
 * Wraps a native mastering-display colour-volume message in a managed class that holds a native
 * handle and an ownership flag, both set at construction. Most methods pass that handle to a
 * matching ModulePINVOKE entry point and then rethrow any exception the native side left pending.
 * Dispose, or the finalizer, deletes the native object only when this wrapper owns it, then zeroes
 * the handle. Read and Write exchange data with a CMpegVideoSeiMessage, while the getter and
 * setter reach the held colour volume.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{

public class CMpegVideoMasteringDisplayColorVolumeMessage : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. The flag is cleared before the delete, so
  /// neither a second Dispose nor the finalizer can delete it again.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpegVideoMasteringDisplayColorVolumeMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegVideoMasteringDisplayColorVolumeMessage obj) {
    // A null wrapper maps to a zero handle, so callers can pass null straight through to native
    // calls without dereferencing it here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpegVideoMasteringDisplayColorVolumeMessage() {
    // Runs with disposing false, but the release logic ignores that flag, so finalizing frees the
    // same resources as an explicit Dispose.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegVideoMasteringDisplayColorVolumeMessage(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object, so later Dispose
        // calls do nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegVideoMasteringDisplayColorVolumeMessage_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a fresh native object and passes true, so this wrapper owns it and Dispose will delete
  /// it.
  /// </summary>
  public CMpegVideoMasteringDisplayColorVolumeMessage() : this(ModulePINVOKE.new_CMpegVideoMasteringDisplayColorVolumeMessage(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMasteringDisplayColorVolume GetMasteringDisplayColorVolume() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoMasteringDisplayColorVolumeMessage_GetMasteringDisplayColorVolume(swigCPtr);
    // A zero pointer becomes null. Otherwise the wrapper is built with ownership false, so
    // disposing the returned object never deletes the native colour volume held by this message.
    CMasteringDisplayColorVolume ret = (cPtr == IntPtr.Zero) ? null : new CMasteringDisplayColorVolume(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMasteringDisplayColorVolume(CMasteringDisplayColorVolume colorVolume) {
    ModulePINVOKE.CMpegVideoMasteringDisplayColorVolumeMessage_SetMasteringDisplayColorVolume(swigCPtr, CMasteringDisplayColorVolume.getCPtr(colorVolume));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result Read(CMpegVideoSeiMessage message) {
    // The native result is wrapped with its ownership flag set to true, unlike the borrowed colour
    // volume from the getter.
    Result ret = new Result(ModulePINVOKE.CMpegVideoMasteringDisplayColorVolumeMessage_Read(swigCPtr, CMpegVideoSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CMpegVideoSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoMasteringDisplayColorVolumeMessage_Write(swigCPtr, CMpegVideoSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegVideoMasteringDisplayColorVolumeMessage_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegVideoMasteringDisplayColorVolumeMessage_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegVideoMasteringDisplayColorVolumeMessage_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoMasteringDisplayColorVolumeMessage_ToString(swigCPtr);
    // A zero pointer yields null; otherwise the returned string wrapper is marked as owning its
    // native string.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works on the native object directly and leaves swigCMemOwn and the held handle untouched, so
  /// Dispose behaves the same afterwards.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegVideoMasteringDisplayColorVolumeMessage_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegVideoMasteringDisplayColorVolumeMessage_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegVideoMasteringDisplayColorVolumeMessage_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
