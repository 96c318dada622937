/*
 * Publishes a fixed set of media property names as static read-only properties, each fetched from
 * the native side through ModulePINVOKE. Each getter builds a new PropertyName wrapper around the
 * native pointer without taking ownership, so disposing the result does not free the native name,
 * and a zero pointer gives null. Any exception the native side flags is rethrown before the value
 * is returned. Instances of the class only own a native object and expose nothing else.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class MediaProperty : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public MediaProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(MediaProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MediaProperty() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        // The flag is cleared first, so a repeated Dispose finds nothing to delete. The static
        // names are untouched because they belong to no instance.
        ModulePINVOKE.delete_MediaProperty(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Each read allocates a new wrapper, so two reads give different managed objects even when they
  /// wrap the same pointer, and reference equality between them can't be relied on.
  /// </summary>
  public static PropertyName Duration { 
    get {
      IntPtr cPtr = ModulePINVOKE.MediaProperty_Duration_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      // The pending check runs after the wrapper is built, so when the native side has flagged an
      // exception, that exception is thrown and the wrapper is dropped.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Mpeg2FormatIdentifier { 
    get {
      IntPtr cPtr = ModulePINVOKE.MediaProperty_Mpeg2FormatIdentifier_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Mpeg2TransportStreamPid { 
    get {
      IntPtr cPtr = ModulePINVOKE.MediaProperty_Mpeg2TransportStreamPid_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MxfFileStart { 
    get {
      IntPtr cPtr = ModulePINVOKE.MediaProperty_MxfFileStart_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Follows the same pattern as Duration: a borrowed wrapper, null on a zero pointer, and any
  /// pending native exception thrown before return.
  /// </summary>
  public static PropertyName ReferenceFilePath { 
    get {
      IntPtr cPtr = ModulePINVOKE.MediaProperty_ReferenceFilePath_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MediaIdentifier { 
    get {
      IntPtr cPtr = ModulePINVOKE.MediaProperty_MediaIdentifier_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName GxfTrackId { 
    get {
      IntPtr cPtr = ModulePINVOKE.MediaProperty_GxfTrackId_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MissingFilename { 
    get {
      IntPtr cPtr = ModulePINVOKE.MediaProperty_MissingFilename_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Template { 
    get {
      IntPtr cPtr = ModulePINVOKE.MediaProperty_Template_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creating an instance allocates and owns a native object even though every member above is
  /// static. Dispose or the finalizer releases it.
  /// </summary>
  public MediaProperty() : this(ModulePINVOKE.new_MediaProperty(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
