/*
 * Base for native sample producers. The pointer lives in a HandleRef and is freed via
 * ModulePINVOKE.delete_IDeviceStreamProducer when owned. Subclasses supply video and audio samples
 * for a given time and handle dropped frames and the end of playback.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Source of the samples a device output stream plays (CDeviceOutputStream.Start); CSwigDeviceStreamProducer is one.
/// </summary>
public abstract class IDeviceStreamProducer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDeviceStreamProducer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDeviceStreamProducer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDeviceStreamProducer() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The wrapper deletes only when it owns the object and clears the flag first, so the delete
  /// happens once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_IDeviceStreamProducer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The sample comes back through out alongside the Result, for the given stream and time.
  /// </summary>
  public abstract Result ProduceVideoSample(CDeviceOutputStream stream, long time, out CVideoSample sample);

  public abstract Result ProduceAudioSample(CDeviceOutputStream stream, long time, out CAudioSample sample);

  public abstract void DroppingFrames(uint droppedFrames);

  public abstract void PlaybackStopped();

}

}
