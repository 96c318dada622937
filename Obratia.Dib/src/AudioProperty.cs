/*
 * Exposes a native audio property object to managed code and, through static getters, a fixed set
 * of native PropertyName values. An instance holds a HandleRef to its native object plus an
 * ownership flag, and disposal calls delete_AudioProperty only when that flag is set. Each static
 * getter reads a native pointer and wraps it without ownership. It then rethrows any exception the
 * native call left pending in SWIGPendingException, so errors surface on the managed thread only
 * after the call returns.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class AudioProperty : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable for the length
  /// of a native call, so the finalizer cannot free the object mid-call. It becomes a zero handle
  /// once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object, false for pointers wrapped with
  /// cMemoryOwn false. It is cleared before the delete, so a second Dispose cannot free the object
  /// twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without copying it. Passing cMemoryOwn true hands deletion of
  /// that pointer to this wrapper, so the same pointer must not be owned by two wrappers.
  /// </summary>
  public AudioProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the raw handle for passing to native calls. A null wrapper maps to a zero handle
  /// instead of throwing, so native functions receive a null pointer.
  /// </summary>
  public static HandleRef getCPtr(AudioProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It frees owned
  /// native memory with disposing false.
  /// </summary>
  ~AudioProperty() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Repeated calls are harmless: the lock on this serialises concurrent callers, and zeroing the
  /// handle makes later calls skip everything. Example: a wrapper made with cMemoryOwn true has
  /// Dispose called twice. The first call deletes and zeroes the handle; the second sees a zero
  /// handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_AudioProperty(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each read builds a new non-owning PropertyName over the native pointer, so disposing it never
  /// frees the native value, and a zero pointer yields null. The pending-exception check runs after
  /// construction, so a native error is thrown in place of the result. Every static getter below
  /// follows the same pattern.
  /// </summary>
  public static PropertyName LpcmTransport { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_LpcmTransport_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      // SWIGPendingException holds an exception recorded during the native call, and Retrieve
      // returns it for rethrow. Checking Pending right after each call ties the error to the call
      // that raised it.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MxfAacEssenceContainer { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_MxfAacEssenceContainer_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MpegVersion { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_MpegVersion_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MpegLayer { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_MpegLayer_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Mpeg2AudioType { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_Mpeg2AudioType_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Mpeg2A52System { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_Mpeg2A52System_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Mpeg4ObjectType { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_Mpeg4ObjectType_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Mpeg4Transport { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_Mpeg4Transport_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName WavLoudnessValue { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_WavLoudnessValue_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName WavLoudnessRange { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_WavLoudnessRange_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName WavMaxTruePeakLevel { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_WavMaxTruePeakLevel_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName WavMaxMomentaryLoudness { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_WavMaxMomentaryLoudness_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName WavMaxShortTermLoudness { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_WavMaxShortTermLoudness_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MxfMcaSpokenLanguage { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_MxfMcaSpokenLanguage_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MxfMcaTagSymbol { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_MxfMcaTagSymbol_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MxfMcaTagName { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_MxfMcaTagName_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MxfMcaTitle { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_MxfMcaTitle_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MxfMcaTitleVersion { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_MxfMcaTitleVersion_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MxfMcaTitleSubVersion { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_MxfMcaTitleSubVersion_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MxfMcaAudioContentKind { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_MxfMcaAudioContentKind_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MxfMcaAudioElementKind { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_MxfMcaAudioElementKind_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PrimingSamples { 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.AudioProperty_PrimingSamples_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native object and owns it. If the native constructor left an exception
  /// pending, it is thrown after this(...) has already stored the returned pointer with ownership.
  /// A nonzero pointer would then be freed later by the finalizer.
  /// </summary>
  public AudioProperty() : this(ModulePINVOKE.new_AudioProperty(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
