/*
 * Exposes a set of H264Compressor property names as static, read-only PropertyName values, each
 * fetched on demand from the native module through its own ModulePINVOKE getter. Every getter
 * follows the same three steps. It calls the native accessor to get a raw handle, then turns a
 * zero handle into null and wraps any other handle in a PropertyName marked as not owning the
 * native object. Last, it rethrows any error the native side left pending. Nothing is cached and
 * no fields are shared, so the properties can be read in any order and each read builds a new
 * wrapper. Several older names remain as obsolete properties, each calling its own separate native
 * getter.
 */
namespace Obratia.Dib {
using System;

public partial class CodeBookProperty : IDisposable {
  public partial class H264Compressor : VideoCompressor {
    /// <summary>
    /// Returns the command-line key. Every read re-enters native code, so a caller that needs the
    /// key repeatedly can keep the result in a local.
    /// </summary>
    public static PropertyName CommandLine { get {
      // The raw handle comes straight from native code. This getter only wraps it and never frees
      // it.
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_CommandLine_get();
      // A zero handle yields null instead of a wrapper, so callers must allow for a null key. The
      // false argument follows the SWIG convention this binding uses: the wrapper does not own the
      // native object, so disposing the PropertyName leaves the native name alive.
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      // Native errors cannot cross the P/Invoke boundary as managed exceptions, so they are parked
      // in SWIGPendingException and raised here. The check runs after the wrapper is built, so
      // when an error is pending, ret is simply dropped.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      // Reached only when no native error was pending. ret can still be null if the handle was
      // zero.
      return ret;
    } }
    /// <summary>
    /// Paired by name with MaxKeyFrameInterval below, yet fetched through its own native getter.
    /// This wrapper does not check one value against the other.
    /// </summary>
    public static PropertyName MinKeyFrameInterval { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_MinKeyFrameInterval_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Returns null rather than throwing when the native getter hands back a zero handle. Only a
    /// pending native error makes the read throw.
    /// </summary>
    public static PropertyName MaxKeyFrameInterval { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_MaxKeyFrameInterval_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Each read yields a new non-owning PropertyName, so two reads give two wrapper objects over
    /// whatever handle native code returns.
    /// </summary>
    public static PropertyName FixedIdrFrameInterval { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_FixedIdrFrameInterval_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Current name for the scene-cut setting. The obsolete SceneChangeThreshold refers callers
    /// here but reads through a different native entry point.
    /// </summary>
    public static PropertyName SceneCutThreshold { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_SceneCutThreshold_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Kept for older callers and flagged by the compiler as obsolete. It calls
    /// CodeBookProperty_H264Compressor_SceneChangeThreshold_get rather than the SceneCutThreshold
    /// getter, so this wrapper by itself does not make the two names identical.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use SceneCutThreadhold.")]
    public static PropertyName SceneChangeThreshold { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_SceneChangeThreshold_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Only the name is fetched here. No value for the setting passes through this getter.
    /// </summary>
    public static PropertyName OpenGop { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_OpenGop_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Replacement for NumBFrames. Code moving off the obsolete name should switch to this getter,
    /// which uses its own native accessor.
    /// </summary>
    public static PropertyName MaxBFrames { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_MaxBFrames_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Obsolete alias of MaxBFrames according to its attribute message. The compiler warns at each
    /// use, and the native getter it calls is a distinct one.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use MaxBFrames.")]
    public static PropertyName NumBFrames { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_NumBFrames_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// A pending native exception is thrown from this getter even though the handle was already
    /// wrapped. The wrapper is then discarded.
    /// </summary>
    public static PropertyName AdaptiveBFrameScheduling { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_AdaptiveBFrameScheduling_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Obsolete counterpart of AdaptiveBFrameScheduling. The attribute carries only a message, so
    /// uses produce a compiler warning, not an error, and compiled callers keep working.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use AdaptiveBFrameScheduling.")]
    public static PropertyName AdaptiveBFrames { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_AdaptiveBFrames_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Null is a possible result, so code that passes this key on should test for it first.
    /// </summary>
    public static PropertyName BPyramid { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_BPyramid_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Obsolete spelling of BPyramid. Like each alias in this class, it raises a warning rather
    /// than an error because the attribute is not marked as an error.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use BPyramid.")]
    public static PropertyName BFramePyramid { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_BFramePyramid_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// No argument reaches native code. The result depends only on what the native module returns.
    /// </summary>
    public static PropertyName MaxReferenceFrames { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_MaxReferenceFrames_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Current name replacing NumSlices. Both properties return PropertyName and differ only in
    /// which native getter they call.
    /// </summary>
    public static PropertyName MaxSlices { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_MaxSlices_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Obsolete slice alias that points at MaxSlices. Its body has the same wrap-and-check steps as
    /// every other getter here.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use MaxSlices.")]
    public static PropertyName NumSlices { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_NumSlices_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Static, so no CodeBookProperty or H264Compressor instance is needed to read it. Access goes
    /// straight to the native getter.
    /// </summary>
    public static PropertyName RateControlMethod { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_RateControlMethod_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Returns the newer lookahead key. NumLookaheadFrames below is its obsolete alias with a
    /// separate native getter.
    /// </summary>
    public static PropertyName Lookahead { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_Lookahead_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Obsolete lookahead alias. Callers should read Lookahead instead, as the attribute message
    /// says.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use Lookahead.")]
    public static PropertyName NumLookaheadFrames { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_NumLookaheadFrames_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Each read crosses into native code and allocates a wrapper when the handle is non-zero. The
    /// cost is paid on every access, since nothing is stored in a field.
    /// </summary>
    public static PropertyName Quantizer { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_Quantizer_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Obsolete alias of Quantizer. The pending-exception check still runs, so it fails the same
    /// way when native code reports an error.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use Quantizer.")]
    public static PropertyName QpConstant { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_QpConstant_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Named as the replacement for IpFactor. The two share no code beyond the common getter
    /// pattern.
    /// </summary>
    public static PropertyName IPRatio { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_IPRatio_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Obsolete IP ratio alias. Its wrapper is built the same non-owning way, so disposing it does
    /// not release the native name.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use IPRatio.")]
    public static PropertyName IpFactor { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_IpFactor_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Has no obsolete alias in this class. The result is null when native code supplies no handle.
    /// </summary>
    public static PropertyName PBRatio { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_PBRatio_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Only a non-zero handle is wrapped. The IntPtr.Zero test ensures this path never builds a
    /// PropertyName around a null native pointer.
    /// </summary>
    public static PropertyName RateFactor { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_RateFactor_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Obsolete property with its own native getter. The compiler warns wherever it is still used.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use IPRatio.")]
    public static PropertyName RateFactorConstant { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_RateFactorConstant_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Paired by name with QpMax and QpStep. No relation between the values set under these keys is
    /// enforced in this wrapper.
    /// </summary>
    public static PropertyName QpMin { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_QpMin_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Reads are independent of QpMin, so either can be fetched first.
    /// </summary>
    public static PropertyName QpMax { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_QpMax_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// A native error raised during this call surfaces as a managed exception from the property
    /// getter itself.
    /// </summary>
    public static PropertyName QpStep { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_QpStep_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Current name for the strength setting. AqStrength below is the obsolete short alias.
    /// </summary>
    public static PropertyName AdaptiveQuantizationStrength { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_AdaptiveQuantizationStrength_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Obsolete short form that points at AdaptiveQuantizationStrength. Its native accessor is
    /// distinct.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use AdaptiveQuantizationStrength.")]
    public static PropertyName AqStrength { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_AqStrength_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Fetched on every access with no caching, so it reflects whatever handle the native side
    /// returns at that moment.
    /// </summary>
    public static PropertyName BitRate { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_BitRate_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// One of three VBV keys whose older names remain as obsolete aliases: VbvMaxBitrate, VbvSize
    /// and VbvBufferInit.
    /// </summary>
    public static PropertyName VBVMaxRate { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_VBVMaxRate_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Obsolete alias of VBVMaxRate. The attribute's only effect is a compiler warning; there is no
    /// runtime check.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use VBVMaxRate.")]
    public static PropertyName VbvMaxBitrate { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_VbvMaxBitrate_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Replacement for VbvSize. Like every getter in this class, it returns null on a zero handle.
    /// </summary>
    public static PropertyName VBVBufferSize { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_VBVBufferSize_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Obsolete alias of VBVBufferSize with a separate native getter.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use VBVBufferSize.")]
    public static PropertyName VbvSize { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_VbvSize_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Replacement for VbvBufferInit. It throws only when a native error is pending after the call.
    /// </summary>
    public static PropertyName VBVInitialFill { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_VBVInitialFill_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Obsolete alias of VBVInitialFill. It keeps the same null and exception behaviour as the
    /// current name.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use VBVInitialFill.")]
    public static PropertyName VbvBufferInit { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_VbvBufferInit_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Returns a non-owning wrapper, so disposing the result frees nothing on the native side.
    /// </summary>
    public static PropertyName WeightedPPrediction { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_WeightedPPrediction_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Fetches the key only. Which values are accepted under it is not decided by this getter.
    /// </summary>
    public static PropertyName VideoFormat { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_VideoFormat_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// No instance state is read, so the result does not depend on any compressor object.
    /// </summary>
    public static PropertyName RemoveOptionsSei { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_RemoveOptionsSei_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Like its neighbours, it catches nothing itself, so a pending native error propagates to the
    /// caller.
    /// </summary>
    public static PropertyName RepeatHeaders { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_RepeatHeaders_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Replacement for WriteAud. Both are plain name fetches with their own native entry points.
    /// </summary>
    public static PropertyName EnableAccessUnitDelimiters { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_EnableAccessUnitDelimiters_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Obsolete alias of EnableAccessUnitDelimiters. Callers should move to that property.
    /// </summary>
    [Obsolete("Deprecated on 9/10/2021. Please use EnableAccessUnitDelimiters.")]
    public static PropertyName WriteAud { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_WriteAud_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// A null result means the native getter returned a zero handle and no error was pending.
    /// </summary>
    public static PropertyName NalHrdMode { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_NalHrdMode_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// The handle is wrapped before the error check, so a wrapper may be built and then discarded
    /// when the exception is thrown.
    /// </summary>
    public static PropertyName ForcePicStruct { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_ForcePicStruct_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Related by name to MaxCLL and MaxFALL. Each of the three is fetched separately, and none
    /// depends on the others.
    /// </summary>
    public static PropertyName MasteringDisplayColorVolume { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_MasteringDisplayColorVolume_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Independent of MasteringDisplayColorVolume; reading one does not fetch the other.
    /// </summary>
    public static PropertyName MaxCLL { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_MaxCLL_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Returns null or a new wrapper on each read.
    /// </summary>
    public static PropertyName MaxFALL { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_MaxFALL_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Related by name to StatFileOut, StatRead and StatWrite. The four getters share no state.
    /// </summary>
    public static PropertyName StatFileIn { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_StatFileIn_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Uses a separate native getter from StatFileIn. Nothing here links the two keys.
    /// </summary>
    public static PropertyName StatFileOut { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_StatFileOut_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// None of the Stat getters touches shared fields, so they can be read in any order.
    /// </summary>
    public static PropertyName StatRead { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_StatRead_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Raises any pending native error after the call, just as StatRead does.
    /// </summary>
    public static PropertyName StatWrite { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_StatWrite_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Only the key is returned. No path is read, loaded or checked by this getter.
    /// </summary>
    public static PropertyName LibPath { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_LibPath_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Returns a new non-owning wrapper per read. No logging happens in this getter.
    /// </summary>
    public static PropertyName LogLevel { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_LogLevel_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Like every getter here, it returns null instead of a wrapper when the native handle is zero.
    /// </summary>
    public static PropertyName VariableFramerate { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_VariableFramerate_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// A parameterless static read that goes straight to the native accessor.
    /// </summary>
    public static PropertyName UseCabac { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_UseCabac_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Grouped by name with DeblockingAlpha and DeblockingBeta. Each of the three is fetched on its
    /// own.
    /// </summary>
    public static PropertyName DeblockingFilter { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_DeblockingFilter_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// No bounds or values are checked here; the key is all that comes back.
    /// </summary>
    public static PropertyName DeblockingAlpha { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_DeblockingAlpha_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Independent of DeblockingAlpha, so read order does not matter.
    /// </summary>
    public static PropertyName DeblockingBeta { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_DeblockingBeta_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Only the key comes back. No method is chosen in this wrapper.
    /// </summary>
    public static PropertyName MeMethod { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_MeMethod_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Shares a prefix with MvRange but calls a different native getter. The two keys are not
    /// linked here.
    /// </summary>
    public static PropertyName MeRange { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_MeRange_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Separate from MeRange. A zero handle gives null.
    /// </summary>
    public static PropertyName MvRange { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_MvRange_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Throws if a native error is pending; otherwise it returns the wrapped key or null.
    /// </summary>
    public static PropertyName SubMe { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_SubMe_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// The wrapper is non-owning, so disposing the returned object releases no native memory.
    /// </summary>
    public static PropertyName FakeInterlace { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_FakeInterlace_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Fetched fresh on each access; nothing is cached in a static field.
    /// </summary>
    public static PropertyName NoiseReduction { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_NoiseReduction_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// No compatibility rule is applied here. The getter returns the key and nothing else.
    /// </summary>
    public static PropertyName BluRayCompatibility { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_BluRayCompatibility_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Its native getter, CodeBookProperty_H264Compressor_Dct_8x8_get, carries the same underscored
    /// name.
    /// </summary>
    public static PropertyName Dct_8x8 { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_Dct_8x8_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Returns the key only. No thread count is read or validated here.
    /// </summary>
    public static PropertyName Threads { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_Threads_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Follows the same wrap-and-check sequence, returning null when the native side gives no
    /// handle.
    /// </summary>
    public static PropertyName UserData { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_UserData_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }
    /// <summary>
    /// Last key in the class. Like the rest, it throws only when SWIGPendingException reports a
    /// pending native error.
    /// </summary>
    public static PropertyName ExtraSei { get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_H264Compressor_ExtraSei_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } }

  }

}

}
