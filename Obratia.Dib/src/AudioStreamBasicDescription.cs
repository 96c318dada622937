/*
 * Wraps a native audio stream description record so managed code can read and write its fields one
 * at a time. Every property forwards to a native getter or setter using the stored handle, then
 * rethrows any exception the native call left pending. The native record is deleted only if this
 * instance was built with ownership.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class AudioStreamBasicDescription : IDisposable {
  /// <summary>
  /// Handle to the native record. Each property access goes through it, so the values live on the
  /// native side and are not cached here.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a pointer obtained elsewhere. With cMemoryOwn false, the native record outlives this
  /// wrapper and Dispose only forgets the handle.
  /// </summary>
  public AudioStreamBasicDescription(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(AudioStreamBasicDescription obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AudioStreamBasicDescription() {
    Dispose(false);
  }

  /// <summary>
  /// Calls Dispose(true), then suppresses finalization, so the native record is released at this
  /// point rather than on a later garbage collection.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Inside the lock, clears ownership before delete_AudioStreamBasicDescription and zeroes the
  /// handle afterwards, so repeated or concurrent calls delete at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_AudioStreamBasicDescription(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Reads and writes go straight to native memory. A value set here is seen by any other wrapper
  /// over the same pointer, and a get returns whatever the native field holds at that moment.
  /// </summary>
  public double mSampleRate {
    set {
      ModulePINVOKE.AudioStreamBasicDescription_mSampleRate_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = ModulePINVOKE.AudioStreamBasicDescription_mSampleRate_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The remaining fields are 32-bit unsigned. C# uint passes the full 0 to 4294967295 range
  /// without sign conversion, so values above int.MaxValue survive the round trip.
  /// </summary>
  public uint mFormatID {
    set {
      ModulePINVOKE.AudioStreamBasicDescription_mFormatID_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.AudioStreamBasicDescription_mFormatID_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint mFormatFlags {
    set {
      ModulePINVOKE.AudioStreamBasicDescription_mFormatFlags_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.AudioStreamBasicDescription_mFormatFlags_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint mBytesPerPacket {
    set {
      ModulePINVOKE.AudioStreamBasicDescription_mBytesPerPacket_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.AudioStreamBasicDescription_mBytesPerPacket_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint mFramesPerPacket {
    set {
      ModulePINVOKE.AudioStreamBasicDescription_mFramesPerPacket_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.AudioStreamBasicDescription_mFramesPerPacket_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint mBytesPerFrame {
    set {
      ModulePINVOKE.AudioStreamBasicDescription_mBytesPerFrame_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.AudioStreamBasicDescription_mBytesPerFrame_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint mChannelsPerFrame {
    set {
      ModulePINVOKE.AudioStreamBasicDescription_mChannelsPerFrame_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.AudioStreamBasicDescription_mChannelsPerFrame_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint mBitsPerChannel {
    set {
      ModulePINVOKE.AudioStreamBasicDescription_mBitsPerChannel_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.AudioStreamBasicDescription_mBitsPerChannel_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint mReserved {
    set {
      ModulePINVOKE.AudioStreamBasicDescription_mReserved_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.AudioStreamBasicDescription_mReserved_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a new native record. The initial field values are whatever the native
  /// constructor sets.
  /// </summary>
  public AudioStreamBasicDescription() : this(ModulePINVOKE.new_AudioStreamBasicDescription(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
