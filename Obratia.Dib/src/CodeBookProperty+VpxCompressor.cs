/*
 * Gives managed code the setting keys of the video compressors, plus the lifetime handling of
 * their native objects. Each static property or Get method calls a native entry point through
 * ModulePINVOKE, wraps the returned pointer in a PropertyName, and rethrows any exception the
 * native call left pending before returning. VpxCompressor and WmvCompressor each release their
 * native object through a Dispose that is guarded by a lock and an ownership flag, so the native
 * delete runs at most once per instance. The key getters are static and read no instance state, so
 * they work without any compressor being constructed.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Obratia.Dib {

public partial class CodeBookProperty : global::System.IDisposable {
  public partial class VpxCompressor : VideoCompressor {

    /// <summary>
    /// Runs under a lock on the instance so that two threads disposing at once cannot both reach
    /// the native delete. An instance that does not own its native object only drops its handle and
    /// leaves that object alive. base.Dispose is called on every path, including when the handle
    /// was already zero from an earlier call.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // The flag is cleared before the delete call, so even if the handle reset below were
          // skipped, a later call would not delete the same native object a second time.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VpxCompressor(swigCPtr);
          }
          // Zeroing the handle makes a repeated Dispose skip straight to base.Dispose. The null
          // wrapper stops the HandleRef from referring to this object.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Kept inside the lock so that the base level's release happens in the same critical
        // section as this level's.
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// Each read builds a new PropertyName around the pointer the native side returns, so two reads
    /// give two distinct wrapper objects. A zero pointer yields null rather than a wrapper around
    /// nothing. The second constructor argument is false here and true in the indexed Get methods
    /// below; in WmvCompressor's own constructor that argument position is the cMemoryOwn flag.
    /// </summary>
    public static PropertyName Profile {
      get {
        // Called again on every read and nothing is cached in managed code, so whatever this call
        // returns on that read is what gets wrapped.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_Profile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The check comes after the native call, so it catches an exception recorded by this call.
        // If the check came first, it would only see one left over from an earlier call. When an
        // exception is pending, the wrapper just built is dropped and the exception is thrown in
        // its place.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// From here to ColorRange every static property repeats the Profile shape, with only the
    /// native entry point changed. When adding a key, copy that shape including the pending check;
    /// otherwise an error from the new getter stays pending until some later call checks for it.
    /// </summary>
    public static PropertyName Threads {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_Threads_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Like the other keys, reading this touches no compressor instance in managed code, so it can
    /// be read before any VpxCompressor exists.
    /// </summary>
    public static PropertyName ErrorResilienceMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_ErrorResilienceMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Pass {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_Pass_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName EncoderDelay {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_EncoderDelay_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ResizeAllowed {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_ResizeAllowed_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ScaledWidth {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_ScaledWidth_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ScaledHeight {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_ScaledHeight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ResizeUpThreshold {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_ResizeUpThreshold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ResizeDownThreshold {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_ResizeDownThreshold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName RateControlMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_RateControlMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName BitRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_BitRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName MinQp {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_MinQp_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName MaxQp {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_MaxQp_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName UndershootPct {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_UndershootPct_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName OvershootPct {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_OvershootPct_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName BufferSize {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_BufferSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName InitialBufferSize {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_InitialBufferSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName TwoPassVbrBiasPct {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_TwoPassVbrBiasPct_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName TwoPassVbrMinSectionPct {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_TwoPassVbrMinSectionPct_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName TwoPassVbrMaxSectionPct {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_TwoPassVbrMaxSectionPct_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName MinGopLength {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_MinGopLength_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName MaxGopLength {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_MaxGopLength_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Returns only the key object; any per-layer keys come from the indexed methods below, not
    /// from this property.
    /// </summary>
    public static PropertyName SpatialLayers {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_SpatialLayers_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Has a Get method counterpart right after it, and each of the two calls its own native entry
    /// point.
    /// </summary>
    public static PropertyName SpatialEnableAutoAltRef {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_SpatialEnableAutoAltRef_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Unlike the properties, this always returns a new wrapper and never null, because the native
    /// pointer is wrapped without a zero test. It also passes true as the second argument. The
    /// index is forwarded to the native call with no range check here; if the native side records
    /// an error for it, the pending check throws that error after the wrapper has been created.
    /// </summary>
    public static PropertyName GetSpatialEnableAutoAltRef(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VpxCompressor_GetSpatialEnableAutoAltRef(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    /// <summary>
    /// The property and the indexed method for this key use separate native entry points, so the
    /// indexed result is not derived from this property's value in managed code.
    /// </summary>
    public static PropertyName SpatialTargetBitrate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_SpatialTargetBitrate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Same indexed shape as GetSpatialEnableAutoAltRef: the result is never null, and index is
    /// passed through as is, negative values included.
    /// </summary>
    public static PropertyName GetSpatialTargetBitrate(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VpxCompressor_GetSpatialTargetBitrate(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    /// <summary>
    /// Has no indexed counterpart in this class, unlike TemporalTargetBitrate and
    /// TemporalRateDecimator that follow.
    /// </summary>
    public static PropertyName TemporalLayers {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_TemporalLayers_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName TemporalTargetBitrate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_TemporalTargetBitrate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Each call builds a separate wrapper even for the same index. For example, two calls with
    /// index 0 give two distinct PropertyName objects, each created with the true flag.
    /// </summary>
    public static PropertyName GetTemporalTargetBitrate(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VpxCompressor_GetTemporalTargetBitrate(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    /// <summary>
    /// The static form; the per-index form follows it directly, and the two share nothing in
    /// managed code.
    /// </summary>
    public static PropertyName TemporalRateDecimator {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_TemporalRateDecimator_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The method does no arithmetic or checking on index. The full int range reaches the native
    /// side, and any rejection comes back only through the pending-exception check.
    /// </summary>
    public static PropertyName GetTemporalRateDecimator(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VpxCompressor_GetTemporalRateDecimator(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    /// <summary>
    /// Plain key getter with no indexed form; null comes back only when the native call returns a
    /// zero pointer.
    /// </summary>
    public static PropertyName TemporalPeriodicity {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_TemporalPeriodicity_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// This key and FrameTemporalLayerId further down are separate native keys, each with its own
    /// entry point, despite the similar names.
    /// </summary>
    public static PropertyName TemporalLayerId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_TemporalLayerId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Follows the indexed pattern: a non-null wrapper with the true flag, and the pending check
    /// after construction.
    /// </summary>
    public static PropertyName GetTemporalLayerId(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VpxCompressor_GetTemporalLayerId(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    /// <summary>
    /// Static form of the last indexed key in this class.
    /// </summary>
    public static PropertyName LayerTargetBitrate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_LayerTargetBitrate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The last of the six indexed getters in VpxCompressor. Each of them pairs with a static
    /// property of the same stem, and all six share the true flag, the unchecked index and the
    /// never-null result.
    /// </summary>
    public static PropertyName GetLayerTargetBitrate(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_VpxCompressor_GetLayerTargetBitrate(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public static PropertyName TemporalLayeringMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_TemporalLayeringMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Same null-on-zero rule as the others, so code that passes this key on should be ready for
    /// null.
    /// </summary>
    public static PropertyName Deadline {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_Deadline_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName HorizontalScaleMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_HorizontalScaleMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName VerticalScaleMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_VerticalScaleMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// A fresh wrapper on each read; holding on to one result and reusing it avoids a native call
    /// per use.
    /// </summary>
    public static PropertyName Speed {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_Speed_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName EnableAutoRef {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_EnableAutoRef_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName NoiseSensitivity {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_NoiseSensitivity_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Same shape as its neighbours; nothing in managed code orders these reads, so they can be
    /// made in any sequence.
    /// </summary>
    public static PropertyName Sharpness {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_Sharpness_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName StaticThreshold {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_StaticThreshold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName TokenPartitions {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_TokenPartitions_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ArnrMaxFrames {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_ArnrMaxFrames_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ArnrStrength {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_ArnrStrength_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Tuning {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_Tuning_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ConstrainedQualityLevel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_ConstrainedQualityLevel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName MaxIntraBitratePct {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_MaxIntraBitratePct_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Read with the same pending check; an exception from this call is thrown here rather than on
    /// the next native call.
    /// </summary>
    public static PropertyName FrameFlags {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_FrameFlags_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName MaxInterBitratePct {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_MaxInterBitratePct_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName GfCbrBoostPct {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_GfCbrBoostPct_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName FrameTemporalLayerId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_FrameTemporalLayerId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ScreenContentMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_ScreenContentMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Follows the Profile shape unchanged.
    /// </summary>
    public static PropertyName Lossless {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_Lossless_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName TileColumns {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_TileColumns_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName TileRows {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_TileRows_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Follows the Profile shape unchanged; null only when the native side returns a zero pointer.
    /// </summary>
    public static PropertyName ParallelDecoding {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_ParallelDecoding_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName AdaptiveQuantizationMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_AdaptiveQuantizationMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName FramePeriodicBoost {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_FramePeriodicBoost_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName TuneContent {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_TuneContent_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName MinGfInterval {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_MinGfInterval_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName MaxGfInterval {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_MaxGfInterval_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// The last VpxCompressor key getter. The zero-to-null rule holds here too, so callers that
    /// store these keys in collections should handle null entries.
    /// </summary>
    public static PropertyName ColorRange {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VpxCompressor_ColorRange_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Creates the native compressor and chains to the two-argument constructor with ownership set
    /// to true, which makes Dispose delete that native object. The pending check runs only after
    /// the chained constructor has finished, so an exception replaces the new instance as the
    /// result of the new expression.
    /// </summary>
    public VpxCompressor() : this(ModulePINVOKE.new_CodeBookProperty_VpxCompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class WmvCompressor : VideoCompressor {
    /// <summary>
    /// Holds the native pointer as this class's own type, separate from the upcast pointer handed
    /// to the base. HandleRef keeps this wrapper reachable by the garbage collector while the
    /// pointer is inside a native call.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer converted by the upcast call, while this class stores the
    /// unconverted cPtr, so each level hands native calls a pointer of its own type. The same
    /// cMemoryOwn value is passed to the base.
    /// </summary>
    public WmvCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_WmvCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets other wrappers pass a WmvCompressor to native calls. A null argument maps to a zero
    /// handle instead of throwing, which reaches the native function as a null pointer.
    /// </summary>
    public static HandleRef getCPtr(WmvCompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the WmvCompressor entry point using this class's own handle, not the base's
    /// upcast one. The lock, the ownership flag cleared before the delete, and the handle reset
    /// follow the same order as VpxCompressor's Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_WmvCompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Reached only after this level's handle is zeroed, so this level releases its object
        // before the base level runs.
        base.Dispose(disposing);
      }
    }
    
    /// <summary>
    /// The only key getter WmvCompressor declares in this file. It follows the same null-on-zero
    /// and pending-exception rules as the VpxCompressor keys, and a new wrapper is created on every
    /// read.
    /// </summary>
    public static PropertyName CodingMethod {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_WmvCompressor_CodingMethod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}

}
