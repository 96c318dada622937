/*
 * Base for native device-driver listeners. It keeps the pointer in a HandleRef, frees it via
 * ModulePINVOKE.delete_IDeviceDriverDelegate when it owns it, and leaves DevicesChanged to
 * subclasses.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Listener a device driver tells of changes to its device set (CDeviceDriver.Start); CDeviceInventory is one.
/// </summary>
public abstract class IDeviceDriverDelegate : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDeviceDriverDelegate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which reaches native code as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(IDeviceDriverDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDeviceDriverDelegate() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// This runs from both Dispose and the finalizer, and the zeroed handle makes whichever call
  /// comes second a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_IDeviceDriverDelegate(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public abstract void DevicesChanged(CDeviceDriver driver);

}

}
