/*
 * Wraps a native audio channel description behind a pointer kept in a HandleRef. Its label, flags
 * and coordinates properties read and write that native object through ModulePINVOKE, and each
 * call is followed by a ModulePINVOKE.SWIGPendingException check. Dispose and the finalizer share
 * one path, which deletes the native object only when the wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class AudioChannelDescription : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing pointer without allocating anything; cMemoryOwn decides whether Dispose will
  /// delete it.
  /// </summary>
  public AudioChannelDescription(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(AudioChannelDescription obj) {
    // A null wrapper maps to a zero pointer, which is how null reaches native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AudioChannelDescription() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete, so a repeated Dispose cannot delete again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_AudioChannelDescription(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint mChannelLabel {
    set {
      ModulePINVOKE.AudioChannelDescription_mChannelLabel_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.AudioChannelDescription_mChannelLabel_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint mChannelFlags {
    set {
      ModulePINVOKE.AudioChannelDescription_mChannelFlags_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.AudioChannelDescription_mChannelFlags_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_float mCoordinates {
    set {
      ModulePINVOKE.AudioChannelDescription_mCoordinates_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.AudioChannelDescription_mCoordinates_get(swigCPtr);
      // The returned wrapper does not own the pointer, so disposing it never deletes the
      // coordinates.
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates and owns a native object; any pending native error is thrown after the chained
  /// constructor has stored the pointer.
  /// </summary>
  public AudioChannelDescription() : this(ModulePINVOKE.new_AudioChannelDescription(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
