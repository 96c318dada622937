/*
 * Publishes the reader's native property names as static properties, plus a ReferenceModeType
 * enum. An instance wraps a native object with the same ownership-flag disposal as the other
 * wrappers.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class ReaderProperty : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ReaderProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ReaderProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReaderProperty() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Holds the lock while deleting only when owned and then zeroing the handle, so repeated calls
  /// are harmless.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ReaderProperty(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each get builds a new wrapper with ownership false, so disposing it never deletes the shared
  /// native name; the result is null if the native pointer is zero.
  /// </summary>
  public static PropertyName ReferenceMode {
    get {
      IntPtr cPtr = ModulePINVOKE.ReaderProperty_ReferenceMode_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VideoSyncWindow {
    get {
      IntPtr cPtr = ModulePINVOKE.ReaderProperty_VideoSyncWindow_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AudioSyncWindow {
    get {
      IntPtr cPtr = ModulePINVOKE.ReaderProperty_AudioSyncWindow_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Owns the newly created native object, so Dispose deletes it.
  /// </summary>
  public ReaderProperty() : this(ModulePINVOKE.new_ReaderProperty(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Members take the values 0, 1 and 2 in declared order, so reordering them changes their
  /// numbers.
  /// </summary>
  public enum ReferenceModeType {
    FirstMediaSample,
    FirstVideoSample,
    FirstIFrame
  }

}

}
