/*
 * Exposes a set of property names for a native source writer as static getters, and wraps a native
 * SourceWriterProperty object whose lifetime follows an ownership flag. Each getter asks native
 * code for a name object and wraps it without taking ownership. It then rethrows any pending
 * native error before returning. A zero pointer from native code gives null rather than a wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SourceWriterProperty : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor; when false, Dispose only drops the handle and leaves the native object
  /// alone.
  /// </summary>
  protected bool swigCMemOwn;

  public SourceWriterProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SourceWriterProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, so an owned native object is still deleted if Dispose was never
  /// called.
  /// </summary>
  ~SourceWriterProperty() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps a finalizer and an explicit call from both deleting the object; the second
    // caller sees a zero handle.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_SourceWriterProperty(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so a disposed object is never queued for
      // finalization again.
      GC.SuppressFinalize(this);
    }
  }

  public static PropertyName StreamAddress {
    get {
      IntPtr cPtr = ModulePINVOKE.SourceWriterProperty_StreamAddress_get();
      // Passing false means disposing the returned PropertyName never deletes the native name; a
      // zero pointer yields null instead.
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      // The wrapper is built before this check, so on a pending native error it is discarded and
      // the exception propagates to the caller.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName StreamName {
    get {
      IntPtr cPtr = ModulePINVOKE.SourceWriterProperty_StreamName_get();
      // Each access makes a new wrapper, so two reads give distinct managed objects around the
      // same native name.
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName IPAddress {
    get {
      IntPtr cPtr = ModulePINVOKE.SourceWriterProperty_IPAddress_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName UserAgent {
    get {
      IntPtr cPtr = ModulePINVOKE.SourceWriterProperty_UserAgent_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Username {
    get {
      IntPtr cPtr = ModulePINVOKE.SourceWriterProperty_Username_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Password {
    get {
      IntPtr cPtr = ModulePINVOKE.SourceWriterProperty_Password_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ChunkSize {
    get {
      IntPtr cPtr = ModulePINVOKE.SourceWriterProperty_ChunkSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Metadata {
    get {
      IntPtr cPtr = ModulePINVOKE.SourceWriterProperty_Metadata_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PositiveOffsets {
    get {
      IntPtr cPtr = ModulePINVOKE.SourceWriterProperty_PositiveOffsets_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern as the getters above: a non-owning wrapper, null on a zero pointer, and any
  /// pending native error rethrown.
  /// </summary>
  public static PropertyName ConnectionTimeout {
    get {
      IntPtr cPtr = ModulePINVOKE.SourceWriterProperty_ConnectionTimeout_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SetDataFrameMsgInterval {
    get {
      IntPtr cPtr = ModulePINVOKE.SourceWriterProperty_SetDataFrameMsgInterval_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TimestampMessageInterval {
    get {
      IntPtr cPtr = ModulePINVOKE.SourceWriterProperty_TimestampMessageInterval_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VideoKeyFrameFrequency {
    get {
      IntPtr cPtr = ModulePINVOKE.SourceWriterProperty_VideoKeyFrameFrequency_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a native object owned by this wrapper, so Dispose or the finalizer deletes it.
  /// </summary>
  public SourceWriterProperty() : this(ModulePINVOKE.new_SourceWriterProperty(), true) {
      // Checked after construction, so a failed native allocation surfaces as a managed exception
      // rather than a silently empty object.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
