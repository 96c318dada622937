/*
 * Exposes named native values as static, read-only PropertyName properties on the nested
 * VplConverter class, each one fetched through its own ModulePINVOKE getter. Every getter takes
 * the same three steps: call the native entry point to get a raw pointer, wrap a nonzero pointer
 * in a new PropertyName or yield null for IntPtr.Zero, then check SWIG's pending-exception slot
 * and throw before returning. Nothing is cached on the managed side, so every read crosses into
 * native code again and allocates a new wrapper. Because the getters are static, they read no
 * VplConverter or CodeBookProperty instance state and need no instance to exist.
 */
namespace Obratia.Dib {
public partial class CodeBookProperty : global::System.IDisposable {
public partial class VplConverter : OpenCLConverter, SelectableComputeSwigInterface {
  /// <summary>
  /// Static, so it can be read without constructing a VplConverter. Its value comes only from the
  /// ModulePINVOKE member named after it, and the call is bound by that member name, so renaming
  /// either side needs the other updated to keep compiling.
  /// </summary>
  public static PropertyName UserSmoothInterpolation {
    get {
      // The native side returns a bare address rather than a managed object. IntPtr.Zero is the
      // only value this getter treats as having no name to wrap.
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserSmoothInterpolation_get();
      // A zero pointer becomes null rather than a wrapper around address zero, so callers must
      // allow for null. The second constructor argument is false, which under SWIG's usual
      // convention is the ownership flag: the wrapper is not marked as owning the native object it
      // points to.
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      // Native failures are recorded in SWIG's pending slot instead of unwinding through this
      // managed frame, and they are raised here. The check runs after the wrapper is built, so if
      // an exception is pending, that wrapper is dropped and never returned. For example, if the
      // native call yields a nonzero pointer and also flags an error, ret is non-null, Pending is
      // true, and the caller gets the exception instead of a value.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      // Reached only when nothing was pending. ret is either the wrapper just created or null,
      // never an instance kept from an earlier read.
      return ret;
    } 
  }

  /// <summary>
  /// First of three IntToInt names: frame threshold, field threshold and noise threshold. Each is
  /// read through a separate native getter, so reading one never triggers the others.
  /// </summary>
  public static PropertyName UserIntToIntMotionAdaptiveDeinterlaceFrameThreshold {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserIntToIntMotionAdaptiveDeinterlaceFrameThreshold_get();
      // The pending check on the next line still runs when the pointer is zero. A null result can
      // therefore still be replaced by a thrown exception if the native getter flagged an error.
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Field-threshold counterpart of the frame-threshold name above. It has the same shape and a
  /// different ModulePINVOKE entry point.
  /// </summary>
  public static PropertyName UserIntToIntMotionAdaptiveDeinterlaceFieldThreshold {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserIntToIntMotionAdaptiveDeinterlaceFieldThreshold_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Last of the IntToInt names. As with the others, null here means the native getter returned
  /// IntPtr.Zero, and it is a valid outcome to test for rather than an error.
  /// </summary>
  public static PropertyName UserIntToIntMotionCompensatedNoiseThreshold {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserIntToIntMotionCompensatedNoiseThreshold_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// First of the AutoDetect-prefixed names. AutoDetectProgressiveToInterlacedConversion and
  /// AutoDetectFrameRateConversion appear further down with the same shape, each followed by its
  /// own User-prefixed names.
  /// </summary>
  public static PropertyName AutoDetectInterlacedToProgressiveConversion {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_AutoDetectInterlacedToProgressiveConversion_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Opens the IntToProg group. It repeats the IntToInt frame, field and noise threshold names and
  /// adds mode, quality-level, decimation and Yadif names. Repeated names still call distinct
  /// native getters, so swapping a property from one group for its twin changes which native entry
  /// point is used.
  /// </summary>
  public static PropertyName UserIntToProgDeinterlaceMode {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserIntToProgDeinterlaceMode_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The QualityLevel name for the IntToProg auto-detect path. The ProgToInt and FRConversion paths
  /// each have their own QualityLevel getter, and any of them compiles in place of another, so the
  /// prefix is the only guard against picking the wrong one.
  /// </summary>
  public static PropertyName UserAutoDetectIntToProgConvQualityLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserAutoDetectIntToProgConvQualityLevel_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Fetched the same way as its neighbours. The KeepUppers part is simply part of the native
  /// getter's name, and no extra managed logic depends on it.
  /// </summary>
  public static PropertyName UserIntToProgDeinterlaceDecimationKeepUppers {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserIntToProgDeinterlaceDecimationKeepUppers_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// IntToProg twin of UserIntToIntMotionAdaptiveDeinterlaceFrameThreshold, read through a
  /// different native getter.
  /// </summary>
  public static PropertyName UserIntToProgMotionAdaptiveDeinterlaceFrameThreshold {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserIntToProgMotionAdaptiveDeinterlaceFrameThreshold_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// IntToProg twin of the IntToInt field-threshold name. Like every getter here, it allocates a
  /// new PropertyName on each successful non-null read.
  /// </summary>
  public static PropertyName UserIntToProgMotionAdaptiveDeinterlaceFieldThreshold {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserIntToProgMotionAdaptiveDeinterlaceFieldThreshold_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// UserYadifSpatialInterlacingCheck has no IntToInt counterpart in this class, and only this one
  /// ModulePINVOKE call yields it.
  /// </summary>
  public static PropertyName UserYadifSpatialInterlacingCheck {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserYadifSpatialInterlacingCheck_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Closes the IntToProg group. It mirrors UserIntToIntMotionCompensatedNoiseThreshold above, but
  /// the two are not interchangeable because their native getters differ.
  /// </summary>
  public static PropertyName UserIntToProgMotionCompensatedNoiseThreshold {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserIntToProgMotionCompensatedNoiseThreshold_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Second AutoDetect name. The ProgToInt-prefixed names after it form their own small group.
  /// </summary>
  public static PropertyName AutoDetectProgressiveToInterlacedConversion {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_AutoDetectProgressiveToInterlacedConversion_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Interlace-mode name for the ProgToInt group. Its prefix matches the group, not the IntToProg
  /// mode name above.
  /// </summary>
  public static PropertyName UserProgToIntInterlaceMode {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserProgToIntInterlaceMode_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// ProgToInt quality-level name, the second of three QualityLevel getters in this class.
  /// </summary>
  public static PropertyName UserAutoDetectProgToIntConvQualityLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserAutoDetectProgToIntConvQualityLevel_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Telecine-pattern name. It is placed after the ProgToInt names but has no prefix tying it to
  /// them, and it is fetched independently.
  /// </summary>
  public static PropertyName UserTelecinePattern {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTelecinePattern_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Input and output frame-type names come as a pair. Each is a separate native call, and neither
  /// getter reads or depends on the other.
  /// </summary>
  public static PropertyName UserInputFrameType {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserInputFrameType_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Output half of the frame-type pair. A null from one half says nothing about whether the other
  /// half is null.
  /// </summary>
  public static PropertyName UserOutputFrameType {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserOutputFrameType_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// AnchorFrame and FramesBeforeAnchor form a pair of names fetched one after the other in
  /// declaration order, but the order has no effect because each getter is self-contained.
  /// </summary>
  public static PropertyName AnchorFrame {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_AnchorFrame_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      // Each read goes through new PropertyName, so two reads of AnchorFrame that both succeed
      // return two distinct wrappers. object.ReferenceEquals on them is false even if the native
      // pointer is the same.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Second of the anchor pair. Reading it does not first read AnchorFrame.
  /// </summary>
  public static PropertyName FramesBeforeAnchor {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_FramesBeforeAnchor_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Third AutoDetect name. UserInterpolationModeChoice through UserSnapFrameThreshold follow it.
  /// </summary>
  public static PropertyName AutoDetectFrameRateConversion {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_AutoDetectFrameRateConversion_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Interpolation-mode name. It is unrelated in code to UserSmoothInterpolation at the top; the
  /// two only share the word Interpolation.
  /// </summary>
  public static PropertyName UserInterpolationModeChoice {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserInterpolationModeChoice_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Fetched the same way as the names around it, with no managed flag or default applied.
  /// </summary>
  public static PropertyName UserForceTemporalInterpolate {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserForceTemporalInterpolate_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Premultiplied-alpha name. It sits among the frame-rate names but has no code link to them.
  /// </summary>
  public static PropertyName UserPremultipliedAlpha {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserPremultipliedAlpha_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Third QualityLevel name, the one for the FRConversion auto-detect path.
  /// </summary>
  public static PropertyName UserAutoDetectFRConversionQualityLevel {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserAutoDetectFRConversionQualityLevel_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Snap-frame threshold name. Like every property here it is get-only, so callers cannot replace
  /// the value on the managed side.
  /// </summary>
  public static PropertyName UserSnapFrameThreshold {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserSnapFrameThreshold_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Start of the output colour names: colour space, a V1 colour space, primaries, matrix
  /// coefficients, transfer characteristics and video range. Each comes from a dedicated native
  /// getter.
  /// </summary>
  public static PropertyName UserOutputColorSpace {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserOutputColorSpace_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// UserOutputColorSpaceV1 and UserOutputColorSpace use separate native entry points, so one
  /// cannot stand in for the other without changing which native name is returned.
  /// </summary>
  public static PropertyName UserOutputColorSpaceV1 {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserOutputColorSpaceV1_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Output primaries name. It is fetched independently of the colour-space names above.
  /// </summary>
  public static PropertyName UserOutputColorPrimaries {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserOutputColorPrimaries_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Output matrix-coefficients name, from its own ModulePINVOKE call.
  /// </summary>
  public static PropertyName UserOutputMatrixCoefficients {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserOutputMatrixCoefficients_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Output transfer-characteristics name. A pending native exception is raised here before any
  /// value is returned.
  /// </summary>
  public static PropertyName UserOutputTransferCharacteristics {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserOutputTransferCharacteristics_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Last of the output colour names.
  /// </summary>
  public static PropertyName UserOutputVideoRange {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserOutputVideoRange_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The input colour-space pair is declared V1 first, the reverse of the output pair. Declaration
  /// order has no effect because each getter runs on its own.
  /// </summary>
  public static PropertyName UserInputColorSpaceV1 {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserInputColorSpaceV1_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Non-V1 input colour-space name, bound to a native getter distinct from the V1 one above.
  /// </summary>
  public static PropertyName UserInputColorSpace {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserInputColorSpace_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The chroma-siting pair is declared output before input. As with the colour-space pairs, the
  /// two halves are separate native reads.
  /// </summary>
  public static PropertyName UserOutputChromaSiting {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserOutputChromaSiting_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Input chroma-siting name, fetched by the same three steps.
  /// </summary>
  public static PropertyName UserInputChromaSiting {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserInputChromaSiting_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Fetched like the rest, and no managed code here enforces the ordering suggested by the name.
  /// </summary>
  public static PropertyName ChangeColorSpaceBeforeGamma {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_ChangeColorSpaceBeforeGamma_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Output dimension-multiple name. Only the name object is returned; no number is read or checked
  /// here.
  /// </summary>
  public static PropertyName UserOutputDimensionMultiple {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserOutputDimensionMultiple_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// UserRGBInverted is a separate native read from UserInvertedMapping further down, despite the
  /// shared word.
  /// </summary>
  public static PropertyName UserRGBInverted {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserRGBInverted_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Fade-in and fade-out names form a pair, each with its own native getter.
  /// </summary>
  public static PropertyName UserFadeInTime {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserFadeInTime_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Fade-out half of the pair. A null here is independent of the fade-in result.
  /// </summary>
  public static PropertyName UserFadeOutTime {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserFadeOutTime_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Start of six clamping names, a minimum and a maximum for each of Y, U and V, declared in that
  /// order. Each of the six is a separate native call.
  /// </summary>
  public static PropertyName UserClampingMinimumY {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserClampingMinimumY_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Maximum-Y name, the partner of UserClampingMinimumY. No managed code checks the two against
  /// each other.
  /// </summary>
  public static PropertyName UserClampingMaximumY {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserClampingMaximumY_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Minimum-U name, the third of the six clamping getters.
  /// </summary>
  public static PropertyName UserClampingMinimumU {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserClampingMinimumU_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Maximum-U name, read through its own entry point like the others.
  /// </summary>
  public static PropertyName UserClampingMaximumU {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserClampingMaximumU_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Minimum-V name. Its shape is identical to the Y and U getters above.
  /// </summary>
  public static PropertyName UserClampingMinimumV {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserClampingMinimumV_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Last of the clamping names.
  /// </summary>
  public static PropertyName UserClampingMaximumV {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserClampingMaximumV_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// UserAlphaMask opens three alpha-mask names; the NarrowRange and FullRange variants follow. All
  /// three are fetched independently.
  /// </summary>
  public static PropertyName UserAlphaMask {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserAlphaMask_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// NarrowRange alpha-mask name, distinct from both the plain and FullRange getters.
  /// </summary>
  public static PropertyName UserAlphaMaskNarrowRange {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserAlphaMaskNarrowRange_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// FullRange alpha-mask name, the last of the alpha-mask trio.
  /// </summary>
  public static PropertyName UserAlphaMaskFullRange {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserAlphaMaskFullRange_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Disable-colour-space-conversion name. It is fetched on its own and does not change how the
  /// colour getters above behave.
  /// </summary>
  public static PropertyName UserDisableColorspaceConversion {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserDisableColorspaceConversion_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Inverted-mapping name, from a dedicated native getter.
  /// </summary>
  public static PropertyName UserInvertedMapping {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserInvertedMapping_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Grayscale-image name, read the same way.
  /// </summary>
  public static PropertyName UserGrayscaleImage {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserGrayscaleImage_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Pipeline-overlay-frames name. Each read returns a new wrapper or null.
  /// </summary>
  public static PropertyName UserPipelineOverlayFrames {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserPipelineOverlayFrames_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Center-cut name, fetched on its own like the names around it.
  /// </summary>
  public static PropertyName UserCenterCut {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserCenterCut_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Noise-mask-bits name. The value returned is a PropertyName, not a bit count.
  /// </summary>
  public static PropertyName UserNoiseMaskBits {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserNoiseMaskBits_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Luma-noise-only name. It is not linked in code to UserNoiseMaskBits above.
  /// </summary>
  public static PropertyName UserLumaNoiseOnly {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserLumaNoiseOnly_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Start of the TimeCompression-prefixed names, which run to the end of the class: four blanking
  /// names (top, bottom, left, right), two preserve names, then cadence, retime, Ltr-propagate,
  /// noise-strength and thread-count names.
  /// </summary>
  public static PropertyName UserTimeCompressionBlankTopLines {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionBlankTopLines_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Bottom-lines blanking name, the second of the four blanking getters.
  /// </summary>
  public static PropertyName UserTimeCompressionBlankBottomLines {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionBlankBottomLines_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Left-pixels blanking name. Unlike the top and bottom names, it is expressed in pixels rather
  /// than lines, but it is fetched the same way.
  /// </summary>
  public static PropertyName UserTimeCompressionBlankLeftPixels {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionBlankLeftPixels_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Right-pixels blanking name, the last of the four blanking getters.
  /// </summary>
  public static PropertyName UserTimeCompressionBlankRightPixels {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionBlankRightPixels_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Preserve-top start-line name. It pairs with the NumLines name below, but each is a separate
  /// native read.
  /// </summary>
  public static PropertyName UserTimeCompressionPreserveTopStartLine {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionPreserveTopStartLine_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Preserve-top line-count name. No managed check relates it to the start-line name.
  /// </summary>
  public static PropertyName UserTimeCompressionPreserveTopNumLines {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionPreserveTopNumLines_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Cadence-type name, from its own ModulePINVOKE entry point.
  /// </summary>
  public static PropertyName UserTimeCompressionCadenceType {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionCadenceType_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Cadence-sensitivity name, read independently of the cadence type.
  /// </summary>
  public static PropertyName UserTimeCompressionCadenceSensitivity {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionCadenceSensitivity_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Retime-method name, fetched the same way as the rest.
  /// </summary>
  public static PropertyName UserTimeCompressionRetimeMethod {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionRetimeMethod_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Ltr-propagate name, used as it stands and bound to its own native getter.
  /// </summary>
  public static PropertyName UserTimeCompressionLtrPropagate {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionLtrPropagate_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Noise-reduce-strength name within the TimeCompression group.
  /// </summary>
  public static PropertyName UserTimeCompressionNoiseReduceStrength {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionNoiseReduceStrength_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Last property in the class. UserTimeCompressionNumThreads returns a name object through the
  /// same call, wrap and pending-exception steps as every getter above, not a thread count.
  /// </summary>
  public static PropertyName UserTimeCompressionNumThreads {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTimeCompressionNumThreads_get();
      PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}
}

}
