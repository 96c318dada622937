/*
 * Exposes a native video compressor configuration to managed code through P/Invoke wrappers nested
 * inside CodeBookProperty. McwH264Compressor has a constructor, a long run of static getters and
 * enums for option values. Each getter asks ModulePINVOKE for a native property-name pointer and
 * wraps it in a PropertyName. McwH265Compressor keeps its own native handle beside the upcast one
 * it gives VideoCompressor, and releases it in Dispose. After every native call the code checks
 * ModulePINVOKE.SWIGPendingException, so an error raised on the native side becomes a managed
 * exception right after the call that caused it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {

public partial class McwH264Compressor : CodeBookProperty.VideoCompressor {
  /// <summary>
  /// Allocates a new native object and passes its pointer to the two-argument constructor with the
  /// ownership flag set to true. McwH265Compressor.Dispose below reads the same kind of flag before
  /// it deletes its native object.
  /// </summary>
  public McwH264Compressor() : this(ModulePINVOKE.new_CodeBookProperty_McwH264Compressor(), true) {
// Runs after the wrapper is built. If the native allocation left an error pending, the constructor
// throws it and the caller never receives the new object.
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static getter: the native function takes no arguments, so the result does not depend on any
  /// compressor instance. It yields a PropertyName, which is a key for the Width setting and not a
  /// width value.
  /// </summary>
  static public PropertyName Width { get {
    // cPtr is a raw native address. IntPtr.Zero means the native side returned no name.
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_Width_get();
    // A zero pointer yields null rather than a wrapper around address zero, so callers must allow
    // for a null key. The false argument is the ownership flag, the reverse of the true the
    // constructor above passes for its own object. Each read builds a new wrapper, so two reads of
    // Width are never the same C# object.
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
// Checked after ret is built. When the native call left an error pending, the fresh wrapper is
// dropped and the recorded exception is thrown instead of a value being returned.
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// Same four steps as Width; only the native entry point differs. Any new key getter must keep
  /// the pending-exception check after the native call, or a native error would go unnoticed until
  /// some later call.
  /// </summary>
  static public PropertyName Height { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_Height_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName CommandLine { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_CommandLine_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// An enum named ProfileType is declared further down. This getter returns only the key, and
  /// nothing in this class converts between the key and that enum.
  /// </summary>
  static public PropertyName Profile { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_Profile_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// PresetType below has a matching name. Its Preset_None member is -1, so the enum values are not
  /// all non-negative.
  /// </summary>
  static public PropertyName Preset { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_Preset_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// TuneType below has a matching name. As with the other getters, a null result means the native
  /// side gave no name for this key.
  /// </summary>
  static public PropertyName Tune { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_Tune_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName ApplyFastFirstPass { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_ApplyFastFirstPass_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// MinKeyFrameInterval and MaxKeyFrameInterval are two independent keys. Nothing in this wrapper
  /// checks that a value stored under the minimum stays at or below the one stored under the
  /// maximum.
  /// </summary>
  static public PropertyName MinKeyFrameInterval { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_MinKeyFrameInterval_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName MaxKeyFrameInterval { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_MaxKeyFrameInterval_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName FixedIdrFrameInterval { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_FixedIdrFrameInterval_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName SceneCutThreshold { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_SceneCutThreshold_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName EnableIntraRefresh { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_EnableIntraRefresh_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName MaxBFrames { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_MaxBFrames_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// AdaptiveBFramePlacementType below has a matching name, with three members numbered 0 to 2.
  /// </summary>
  static public PropertyName AdaptiveBFramePlacement { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_AdaptiveBFramePlacement_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName BFrameBias { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_BFrameBias_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// BFramePyramidType below has a matching name. Its members run from BFramePyramid_None = 0 to
  /// BFramePyramid_Normal = 2.
  /// </summary>
  static public PropertyName BFramePyramid { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_BFramePyramid_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName EnableOpenGop { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_EnableOpenGop_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName EnableCABAC { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_EnableCABAC_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName MaxReferences { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_MaxReferences_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName EnableDeblockingFilter { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_EnableDeblockingFilter_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// DeblockingAlphaOffset and DeblockingBetaOffset are separate keys with separate native entry
  /// points. A change to one getter does not affect the other.
  /// </summary>
  static public PropertyName DeblockingAlphaOffset { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_DeblockingAlphaOffset_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName DeblockingBetaOffset { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_DeblockingBetaOffset_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName SliceCount { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_SliceCount_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// SliceCount and MaxSliceCount are independent keys. No relation between them is enforced here.
  /// </summary>
  static public PropertyName MaxSliceCount { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_MaxSliceCount_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName MaxSliceSize { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_MaxSliceSize_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName MinSliceMbs { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_MinSliceMbs_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName MaxSliceMbs { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_MaxSliceMbs_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName FakeInterlaced { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_FakeInterlaced_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// RateControlMethodType below has a matching name. The getter still returns only the key, so
  /// reading or writing a rate control value happens outside this class.
  /// </summary>
  static public PropertyName RateControlMethod { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_RateControlMethod_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName QP { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_QP_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName BitRate { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_BitRate_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName RateFactor { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_RateFactor_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// MinQP, MaxQP and MaxQPStep are three separate keys. This class holds no values, so it cannot
  /// compare them.
  /// </summary>
  static public PropertyName MinQP { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_MinQP_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName MaxQP { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_MaxQP_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName MaxQPStep { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_MaxQPStep_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName MaxRateFactor { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_MaxRateFactor_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// AdaptiveQuantizationModeType below has a matching name. Its members run from None = 0 through
  /// AutoVariance = 2.
  /// </summary>
  static public PropertyName AdaptiveQuantizationMode { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_AdaptiveQuantizationMode_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName AdaptiveQuantizationStrength { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_AdaptiveQuantizationStrength_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName EnableMacroblockTreeRateControl { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_EnableMacroblockTreeRateControl_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName IPRatio { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_IPRatio_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName PBRatio { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_PBRatio_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName EnableFiller { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_EnableFiller_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName LookaheadFrames { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_LookaheadFrames_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// VbvBufferSize, VbvInitialFill and VbvMaxBitRate each have their own native entry point. They
  /// follow the same null and exception rules as every other getter here.
  /// </summary>
  static public PropertyName VbvBufferSize { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_VbvBufferSize_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName VbvInitialFill { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_VbvInitialFill_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName VbvMaxBitRate { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_VbvMaxBitRate_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName MinFrameError { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_MinFrameError_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName AllowMixedReferences { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_AllowMixedReferences_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName EnableChromaMotionEstimation { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_EnableChromaMotionEstimation_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// Threads and LookaheadThreads are two keys. Reading one key has no effect on the other.
  /// </summary>
  static public PropertyName Threads { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_Threads_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName LookaheadThreads { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_LookaheadThreads_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName EnableSlicedThreads { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_EnableSlicedThreads_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName SyncLookaheadFrames { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_SyncLookaheadFrames_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName WriteSeiMessages { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_WriteSeiMessages_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName WriteAccessUnitDelimiters { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_WriteAccessUnitDelimiters_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName RepeatHeaders { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_RepeatHeaders_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// NalHrdModelType below has a matching name. Its members are None = 0, VBR = 1 and CBR = 2.
  /// </summary>
  static public PropertyName NalHrdModel { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_NalHrdModel_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName NoiseReductionWeight { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_NoiseReductionWeight_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName ForcePicStruct { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_ForcePicStruct_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// StatFile, EnableStatRead and EnableStatWrite are separate keys. Nothing here ties them
  /// together or checks they are used in any order.
  /// </summary>
  static public PropertyName StatFile { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_StatFile_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName EnableStatRead { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_EnableStatRead_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  static public PropertyName EnableStatWrite { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_EnableStatWrite_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// The key name keeps the spelling TrellisQuantiztionMethod, matching both the native entry point
  /// and the enum TrellisQuantiztionMethodType below. Renaming one side alone would break the
  /// pairing by name.
  /// </summary>
  static public PropertyName TrellisQuantiztionMethod { get {
    IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_TrellisQuantiztionMethod_get();
    PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
  }

  /// <summary>
  /// Members after the first take the next integer, so CQP is 0, CRF is 1 and ABR is 2. Adding a
  /// member anywhere but the end shifts the numbers that follow it.
  /// </summary>
  public enum RateControlMethodType {
    RateControlMethod_CQP = 0,
    RateControlMethod_CRF,
    RateControlMethod_ABR
  }

  /// <summary>
  /// Numbered 0, 1 and 2 in declaration order. Inserting a member before AutoVariance would change
  /// its numeric value.
  /// </summary>
  public enum AdaptiveQuantizationModeType {
    AdaptiveQuantizationMode_None = 0,
    AdaptiveQuantizationMode_Variance,
    AdaptiveQuantizationMode_AutoVariance
  }

  /// <summary>
  /// Disabled is 0, so default(AdaptiveBFramePlacementType) is Disabled.
  /// </summary>
  public enum AdaptiveBFramePlacementType {
    AdaptiveBFramePlacement_Disabled = 0,
    AdaptiveBFramePlacement_Fast,
    AdaptiveBFramePlacement_Optimal
  }

  public enum BFramePyramidType {
    BFramePyramid_None = 0,
    BFramePyramid_Strict,
    BFramePyramid_Normal
  }

  /// <summary>
  /// None is 0, so an uninitialised field of this enum type reads as NalHrdModel_None.
  /// </summary>
  public enum NalHrdModelType {
    NalHrdModel_None = 0,
    NalHrdModel_VBR,
    NalHrdModel_CBR
  }

  /// <summary>
  /// Preset_None is -1, outside the 0-based run. From Preset_UltraFast = 0 each member adds one, so
  /// Preset_Medium is 5 and Preset_Placebo is 9. Because no member is 0 except UltraFast,
  /// default(PresetType) is UltraFast, not None.
  /// </summary>
  public enum PresetType {
    Preset_None = -1,
    Preset_UltraFast = 0,
    Preset_SuperFast,
    Preset_VeryFast,
    Preset_Faster,
    Preset_Fast,
    Preset_Medium,
    Preset_Slow,
    Preset_Slower,
    Preset_VerySlow,
    Preset_Placebo
  }

  /// <summary>
  /// Tune_None is -1 and Tune_Film starts at 0. Counting on gives Tune_PSNR = 4 and
  /// Tune_ZeroLatency = 7. default(TuneType) is therefore Tune_Film.
  /// </summary>
  public enum TuneType {
    Tune_None = -1,
    Tune_Film = 0,
    Tune_Animation,
    Tune_Grain,
    Tune_StillImage,
    Tune_PSNR,
    Tune_SSIM,
    Tune_FastDecode,
    Tune_ZeroLatency
  }

  /// <summary>
  /// Profile_None is -1 and Profile_Baseline is 0. Counting on gives Profile_High = 2,
  /// Profile_High10 = 3 and Profile_High444 = 5.
  /// </summary>
  public enum ProfileType {
    Profile_None = -1,
    Profile_Baseline = 0,
    Profile_Main,
    Profile_High,
    Profile_High10,
    Profile_High422,
    Profile_High444
  }

  /// <summary>
  /// Dissabled is 0, Macroblock is 1 and All is 2. The member spelling stands as written, and
  /// renaming it would break any code that refers to it.
  /// </summary>
  public enum TrellisQuantiztionMethodType {
    TrellisQuantiztionMethod_Dissabled = 0,
    TrellisQuantiztionMethod_Macroblock,
    TrellisQuantiztionMethod_All
  }

  /// <summary>
  /// LogLevel_None is -1 and LogLevel_Error is 0. Counting on gives Warning = 1, Info = 2 and so on
  /// up to LogLevel_Full = 5. The enum is declared on McwH264Compressor, while the LogLevel key
  /// getter sits on McwH265Compressor below.
  /// </summary>
  public enum LogLevelType {
    LogLevel_None = -1,
    LogLevel_Error = 0,
    LogLevel_Warning,
    LogLevel_Info,
    LogLevel_Frame,
    LogLevel_Debug,
    LogLevel_Full
  }

}

public partial class McwH265Compressor : CodeBookProperty.VideoCompressor {
  /// <summary>
  /// Native pointer to the H265 object as its own type. The base class receives an upcast pointer
  /// instead, and the two addresses may differ.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast runs before the base constructor, so VideoCompressor gets a pointer valid for its
  /// own native type. swigCPtr keeps the original pointer for calls specific to this class.
  /// cMemoryOwn is forwarded to the base, where the inherited swigCMemOwn flag that Dispose reads
  /// is stored.
  /// </summary>
  public McwH265Compressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_McwH265Compressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static so it can accept null. A null wrapper maps to a HandleRef with a zero pointer, which
  /// the native side receives as a null pointer. A HandleRef also keeps the wrapper reachable for
  /// the duration of a P/Invoke call.
  /// </summary>
  public static HandleRef getCPtr(McwH265Compressor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serialises concurrent Dispose calls on the same wrapper, so two threads cannot both
  /// reach the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this object was already disposed, so a repeated Dispose goes straight
      // to the base call.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete. base.Dispose reads the same inherited flag and
          // will then see false, so the native object is not freed a second time through the
          // upcast pointer.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CodeBookProperty_McwH265Compressor(swigCPtr);
        }
        // Zeroing the handle makes any later getCPtr call pass a null pointer instead of a stale
        // address.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called inside the lock on every path, whether or not this object owned its memory. The
      // base wrapper therefore releases its own state only after the derived handle has been
      // cleared.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Key getter for the H265 class that follows the same pattern as the H264 getters. It returns
  /// null when the native pointer is zero and throws any pending native exception.
  /// </summary>
  static public PropertyName LogLevel { 
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH265Compressor_LogLevel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
  }

}

}
}
