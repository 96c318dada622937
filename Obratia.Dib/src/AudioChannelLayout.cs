/*
 * Wraps a native audio channel layout whose tag, bitmap, description count and descriptions are
 * read and written through ModulePINVOKE. Each native call is followed by a check of
 * ModulePINVOKE.SWIGPendingException, so an error recorded during the call is rethrown as a
 * managed exception instead of returning a value. Reading the descriptions returns a non-owning
 * AudioChannelDescription, while the layout itself follows the same owner-deletes-once disposal
 * rule as that class.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class AudioChannelLayout : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public AudioChannelLayout(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(AudioChannelLayout obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AudioChannelLayout() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under lock(this), so a finalizer and an explicit Dispose cannot both reach the delete. A
  /// wrapper built with cMemoryOwn false only has its pointer cleared.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_AudioChannelLayout(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint mChannelLayoutTag {
    set {
      ModulePINVOKE.AudioChannelLayout_mChannelLayoutTag_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.AudioChannelLayout_mChannelLayoutTag_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint mChannelBitmap {
    set {
      ModulePINVOKE.AudioChannelLayout_mChannelBitmap_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.AudioChannelLayout_mChannelBitmap_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint mNumberChannelDescriptions {
    set {
      ModulePINVOKE.AudioChannelLayout_mNumberChannelDescriptions_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.AudioChannelLayout_mNumberChannelDescriptions_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public AudioChannelDescription mChannelDescriptions {
    set {
      // Passing null sends a zero pointer through AudioChannelDescription.getCPtr.
      ModulePINVOKE.AudioChannelLayout_mChannelDescriptions_set(swigCPtr, AudioChannelDescription.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.AudioChannelLayout_mChannelDescriptions_get(swigCPtr);
      // Returns null for a zero pointer and otherwise a non-owning wrapper, so disposing it leaves
      // the native description alone. Each read creates a fresh wrapper.
      AudioChannelDescription ret = (cPtr == IntPtr.Zero) ? null : new AudioChannelDescription(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a new native layout; a pending native error is thrown only after the pointer
  /// is stored.
  /// </summary>
  public AudioChannelLayout() : this(ModulePINVOKE.new_AudioChannelLayout(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
