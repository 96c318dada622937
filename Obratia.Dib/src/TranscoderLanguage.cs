/*
 * Wraps a native object with a single string property, language, read and written through
 * ModulePINVOKE; the wrapper frees the native object once, on Dispose or finalization, and only
 * when it owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class TranscoderLanguage : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public TranscoderLanguage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(TranscoderLanguage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TranscoderLanguage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag and zeroing the handle make later Dispose calls no-ops.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_TranscoderLanguage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string language {
    set {
      ModulePINVOKE.TranscoderLanguage_language_set(swigCPtr, value);
      // A native failure is recorded as a pending exception and rethrown here.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ModulePINVOKE.TranscoderLanguage_language_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it.
  /// </summary>
  public TranscoderLanguage() : this(ModulePINVOKE.new_TranscoderLanguage(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
