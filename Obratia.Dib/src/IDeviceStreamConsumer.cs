/*
 * A concrete native stream-consumer wrapper whose only members handle its lifetime. It keeps the
 * pointer in a HandleRef and, when it owns it, frees it with
 * ModulePINVOKE.delete_IDeviceStreamConsumer on Dispose or in the finalizer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Receiver of the samples of a device input stream (CDeviceInputStream.Start).
/// </summary>
public class IDeviceStreamConsumer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether this wrapper or some other owner frees the native object.
  /// </summary>
  public IDeviceStreamConsumer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDeviceStreamConsumer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDeviceStreamConsumer() {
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
          ModulePINVOKE.delete_IDeviceStreamConsumer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
