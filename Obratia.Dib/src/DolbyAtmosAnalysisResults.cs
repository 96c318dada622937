/*
 * Wraps a native results record in a managed class. Each property forwards a get or set through
 * ModulePINVOKE using the stored native pointer, then rethrows any exception the native call left
 * pending in ModulePINVOKE.SWIGPendingException. An instance either wraps an existing pointer,
 * with a flag saying whether it owns it, or comes from the parameterless constructor, which
 * allocates a new native object and owns it. Disposal, whether explicit or by the finalizer, frees
 * the native object only when it is owned and then clears the pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class DolbyAtmosAnalysisResults : IDisposable {
  /// <summary>
  /// HandleRef pairs the pointer with this wrapper so the wrapper cannot be collected while a
  /// native call using the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is protected so subclasses can take
  /// or give up ownership.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the given pointer as is; with cMemoryOwn false, disposing this wrapper leaves the
  /// native object alive and something else must free it.
  /// </summary>
  public DolbyAtmosAnalysisResults(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other code pass this object to native calls; a null argument becomes a zero handle
  /// instead of throwing.
  /// </summary>
  public static HandleRef getCPtr(DolbyAtmosAnalysisResults obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~DolbyAtmosAnalysisResults() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// lock(this) keeps two Dispose calls, or a Dispose call and the finalizer, from both reaching
  /// the delete. The ownership flag is cleared before the delete, and the handle is zeroed even
  /// when the pointer is not owned, so a second call finds a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_DolbyAtmosAnalysisResults(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public float integrated_ungated_loudness {
    set {
      // The pending-exception check after each native call turns a native error into a managed
      // exception here; every accessor below follows the same pattern.
      ModulePINVOKE.DolbyAtmosAnalysisResults_integrated_ungated_loudness_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The value is read from native memory on every access; nothing is cached on the managed
      // side.
      float ret = ModulePINVOKE.DolbyAtmosAnalysisResults_integrated_ungated_loudness_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float integrated_speech_gated_loudness {
    set {
      ModulePINVOKE.DolbyAtmosAnalysisResults_integrated_speech_gated_loudness_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.DolbyAtmosAnalysisResults_integrated_speech_gated_loudness_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float integrated_level_gated_loudness {
    set {
      ModulePINVOKE.DolbyAtmosAnalysisResults_integrated_level_gated_loudness_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.DolbyAtmosAnalysisResults_integrated_level_gated_loudness_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float short_term_10s_ungated_loudness {
    set {
      ModulePINVOKE.DolbyAtmosAnalysisResults_short_term_10s_ungated_loudness_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.DolbyAtmosAnalysisResults_short_term_10s_ungated_loudness_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float short_term_10s_speech_gated_loudness {
    set {
      ModulePINVOKE.DolbyAtmosAnalysisResults_short_term_10s_speech_gated_loudness_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.DolbyAtmosAnalysisResults_short_term_10s_speech_gated_loudness_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float short_term_3s_ungated_loudness {
    set {
      ModulePINVOKE.DolbyAtmosAnalysisResults_short_term_3s_ungated_loudness_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.DolbyAtmosAnalysisResults_short_term_3s_ungated_loudness_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float integrated_speech_percentage {
    set {
      ModulePINVOKE.DolbyAtmosAnalysisResults_integrated_speech_percentage_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.DolbyAtmosAnalysisResults_integrated_speech_percentage_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float integrated_loudness_range {
    set {
      ModulePINVOKE.DolbyAtmosAnalysisResults_integrated_loudness_range_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.DolbyAtmosAnalysisResults_integrated_loudness_range_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float sample_peak {
    set {
      ModulePINVOKE.DolbyAtmosAnalysisResults_sample_peak_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.DolbyAtmosAnalysisResults_sample_peak_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float true_peak {
    set {
      ModulePINVOKE.DolbyAtmosAnalysisResults_true_peak_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.DolbyAtmosAnalysisResults_true_peak_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This is the only int property; its value passes through unchanged in both directions.
  /// </summary>
  public int integrated_loudness_gating {
    set {
      ModulePINVOKE.DolbyAtmosAnalysisResults_integrated_loudness_gating_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.DolbyAtmosAnalysisResults_integrated_loudness_gating_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native object and takes ownership of it, so Dispose or the finalizer will
  /// delete it. The pending check runs only after the chained constructor has already stored the
  /// pointer, so a throw here leaves the finalizer to free it.
  /// </summary>
  public DolbyAtmosAnalysisResults() : this(ModulePINVOKE.new_DolbyAtmosAnalysisResults(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
