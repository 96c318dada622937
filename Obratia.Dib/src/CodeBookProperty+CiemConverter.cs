/*
 * Exposes a fixed set of native property keys for the CiemConverter subtitle converter as static,
 * read-only C# properties. Each getter calls its own ModulePINVOKE method, wraps the returned
 * pointer in a new PropertyName (or returns null for a zero pointer), and then rethrows any
 * exception the native side left pending through SWIGPendingException. The getters share no
 * managed state and keep no cache, so every read goes into native code again and builds a fresh
 * wrapper. No call order is required among them, and none needs an instance of CiemConverter or
 * CodeBookProperty.
 */
namespace Obratia.Dib {
using System;

public partial class CodeBookProperty : IDisposable {
  public partial class CiemConverter : SubtitleConverter {
    /// <summary>
    /// Static, so the key can be read before any converter object exists; the native getter takes
    /// no argument, so the result cannot depend on any converter's configuration.
    /// </summary>
    public static PropertyName CaptionRippleTimecode { 
      get {
	// Each ModulePINVOKE method is named CodeBookProperty_CiemConverter_ plus the property name
	// plus _get, and every getter in this class follows that pattern, so adding a key means adding
	// both a matching ModulePINVOKE method and a getter here.
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_CaptionRippleTimecode_get();
        // A zero pointer becomes null rather than a wrapper around address zero, so callers must
        // null-check before use. A non-zero pointer is wrapped with false as the second argument;
        // in SWIG's wrapper convention that marks the native object as not owned, so releasing
        // this PropertyName does not free the native key.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The pending check runs after the native call because SWIG does not let native errors
        // unwind into managed code directly; the native side records the error and Retrieve
        // rethrows it here. When that happens, the wrapper already built in ret is discarded and
        // never returned.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	// Because of the new in the line above, two reads of the same key give two distinct objects,
	// so ReferenceEquals between them is false; a caller that wants one instance should keep the
	// first result.
	return ret;
      } 
    }
    /// <summary>
    /// Same fetch, wrap and check steps as CaptionRippleTimecode, differing only in the
    /// ModulePINVOKE method, so any change to the null rule or the exception check has to be made
    /// in every getter of this class.
    /// </summary>
    public static PropertyName CaptionOutputFrameRate { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_CaptionOutputFrameRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Returns only the key object, not a current value; the getter reads no setting of any
    /// converter.
    /// </summary>
    public static PropertyName CaptionOutputDropFrame { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_CaptionOutputDropFrame_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// There is no setter on this or any other key here, so the set of keys is fixed on the managed
    /// side and can't be replaced at run time.
    /// </summary>
    public static PropertyName CaptionReformatRollUpToPopOn { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_CaptionReformatRollUpToPopOn_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Unlike the Caption-prefixed keys above, this name has no prefix, but it is fetched from the
    /// same CiemConverter scope of the native module in the same way.
    /// </summary>
    public static PropertyName StartingTimecodeMode { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_StartingTimecodeMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// An exception thrown from this getter comes out of SWIGPendingException.Retrieve, so its type
    /// is whatever the native side recorded, not something this getter's own logic raises.
    /// </summary>
    public static PropertyName StartFrame { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_StartFrame_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// A null result here means the native getter returned a zero pointer without leaving an
    /// exception pending; the exception path never returns a value at all.
    /// </summary>
    public static PropertyName SubtitleApplyWatermark { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleApplyWatermark_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// The Xds-prefixed getters from here through XdsCgms form a group by name only; no code links
    /// them, and each can be read on its own.
    /// </summary>
    public static PropertyName XdsProgramName { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_XdsProgramName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName XdsProgramType { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_XdsProgramType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Like every key in this class, this one is fetched on each access with no lookup table on the
    /// managed side, so the native module alone decides what comes back.
    /// </summary>
    public static PropertyName XdsRating { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_XdsRating_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName XdsCgms { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_XdsCgms_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Reading a key in a tight loop repeats the P/Invoke call and a wrapper allocation each time;
    /// a caller that needs it often can hold the returned object in a local variable.
    /// </summary>
    public static PropertyName SubtitlePositionSnapping { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitlePositionSnapping_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Takes the same path as the others: null only on a zero pointer, an exception only when one
    /// is pending after the call.
    /// </summary>
    public static PropertyName PadOutputDuration { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_PadOutputDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// The digits are part of the identifier and appear unchanged in the ModulePINVOKE method name,
    /// so they must be kept exactly when the method is referenced.
    /// </summary>
    public static PropertyName Encode708WideMode { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_Encode708WideMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Despite the broad name, this getter returns a single PropertyName key like its neighbours,
    /// not a collection of values.
    /// </summary>
    public static PropertyName Metadata { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_Metadata_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Separate from SubtitleLanguageCode further down: each is fetched from its own native getter,
    /// so the two results are different objects.
    /// </summary>
    public static PropertyName SubtitleLanguageTag { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleLanguageTag_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName FrameDuration { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_FrameDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Spelled TimeCode here but Timecode in CaptionRippleTimecode; the managed and native method
    /// names must match as written, so keep each spelling when referring to either key.
    /// </summary>
    public static PropertyName IgnoreTimeCode { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_IgnoreTimeCode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// The source and output field keys that follow come from separate native getters, so a null
    /// from one says nothing about the other; each needs its own check.
    /// </summary>
    public static PropertyName SccSourceField { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SccSourceField_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SccOutputField { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SccOutputField_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Width and height come from two independent calls; reading both takes two native round trips
    /// and two allocations.
    /// </summary>
    public static PropertyName SubtitleBitmapWidth { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleBitmapWidth_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleBitmapHeight { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleBitmapHeight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Returns the key only; the getter performs no text encoding or code page conversion itself.
    /// </summary>
    public static PropertyName SubtitleCodePage { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleCodePage_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Each Secondary key pairs by name with the key just before it but is fetched from its own
    /// native getter; neither getter reads the other.
    /// </summary>
    public static PropertyName SubtitleStringFontFamily { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringFontFamily_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleStringFontFamilySecondary { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringFontFamilySecondary_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// The color keys from here through SubtitleRegionBackgroundColorOverrideMode return
    /// PropertyName wrappers just like the rest; this code neither parses nor checks any color
    /// value.
    /// </summary>
    public static PropertyName SubtitleStringForegroundColor { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringForegroundColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleStringForegroundColorSecondary { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringForegroundColorSecondary_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleStringBackgroundColor { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringBackgroundColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Override mode keys are fetched independently of the color keys they sit beside, so either
    /// may be read without the other.
    /// </summary>
    public static PropertyName SubtitleStringBackgroundColorOverrideMode { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringBackgroundColorOverrideMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Same three steps as every getter here; only the ModulePINVOKE method called differs.
    /// </summary>
    public static PropertyName SubtitleStringBackgroundPaddingType { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringBackgroundPaddingType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleStringOutlineColor { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringOutlineColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleStringOutlineColorSecondary { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringOutlineColorSecondary_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// The outline size keys, like all keys here, come back as PropertyName objects and carry no
    /// numeric bounds that this code checks.
    /// </summary>
    public static PropertyName SubtitleStringOutlineSize { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringOutlineSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleStringOutlineSizeSecondary { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringOutlineSizeSecondary_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleRegionBackgroundColor { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleRegionBackgroundColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleRegionBackgroundColorOverrideMode { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleRegionBackgroundColorOverrideMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Fetched with no channel argument, so this getter always yields the same native key no matter
    /// which channel a caller has in mind.
    /// </summary>
    public static PropertyName SubtitleCaptionChannel { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleCaptionChannel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// The Dvb-prefixed keys through SubtitleDvbType are grouped by name only and may be read in
    /// any order.
    /// </summary>
    public static PropertyName SubtitleDvbAncillaryPageNumber { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleDvbAncillaryPageNumber_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleDvbPageNumber { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleDvbPageNumber_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleDvbColorDepth { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleDvbColorDepth_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleDvbType { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleDvbType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// A pending native error surfaces here as an exception before any value is returned, so
    /// callers that want null-tolerant handling must also catch.
    /// </summary>
    public static PropertyName SubtitleNormalizeColors { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleNormalizeColors_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleSourceEncoding { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleSourceEncoding_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// The margin keys run Left, Right, Top, Bottom while the padding keys below run Top, Bottom,
    /// Left, Right; the order has no effect because each getter is independent.
    /// </summary>
    public static PropertyName SubtitleRegionMarginLeft { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleRegionMarginLeft_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleRegionMarginRight { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleRegionMarginRight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleRegionMarginTop { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleRegionMarginTop_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleRegionMarginBottom { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleRegionMarginBottom_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// String padding and region padding keys further down are distinct native getters, so the same
    /// side name under the two prefixes yields different keys.
    /// </summary>
    public static PropertyName SubtitleStringPaddingTop { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringPaddingTop_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleStringPaddingBottom { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringPaddingBottom_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleStringPaddingLeft { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringPaddingLeft_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleStringPaddingRight { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringPaddingRight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleRegionPaddingTop { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleRegionPaddingTop_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleRegionPaddingBottom { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleRegionPaddingBottom_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleRegionPaddingLeft { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleRegionPaddingLeft_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleRegionPaddingRight { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleRegionPaddingRight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Font scale and its Secondary variant come from separate native getters, following the same
    /// pairing as the font family and color keys above.
    /// </summary>
    public static PropertyName SubtitleRegionFontScale { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleRegionFontScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleRegionFontScaleSecondary { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleRegionFontScaleSecondary_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// No flag or value is passed in or read here; the getter hands back only the key.
    /// </summary>
    public static PropertyName SubtitleStringForceBold { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringForceBold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// The five keys for drop shadow, colour, distance, angle and blur radius are fetched
    /// separately; reading all of them means five native calls.
    /// </summary>
    public static PropertyName SubtitleStringDropShadow { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringDropShadow_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleStringDropShadowColor { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringDropShadowColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleStringDropShadowDistance { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringDropShadowDistance_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleStringDropShadowAngle { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringDropShadowAngle_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleStringDropShadowBlurRadius { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleStringDropShadowBlurRadius_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// The result is a key, not profile data; no document format is read or written here.
    /// </summary>
    public static PropertyName SubtitleTtmlProfile { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTtmlProfile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// The Teletext-prefixed getters below, with SubtitleLanguageCode between them, share nothing
    /// but the naming pattern of their ModulePINVOKE methods.
    /// </summary>
    public static PropertyName SubtitleTeletextHeight { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTeletextHeight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleTeletextDisplayStandard { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTeletextDisplayStandard_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleLanguageCode { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleLanguageCode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Line1 and Line2 are separate native getters whose results are separate objects, so each must
    /// be null-checked on its own.
    /// </summary>
    public static PropertyName SubtitleTeletextVancLine1 { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTeletextVancLine1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    public static PropertyName SubtitleTeletextVancLine2 { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTeletextVancLine2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
    /// <summary>
    /// Like all the getters in this class, this static one touches no instance of CodeBookProperty
    /// or CiemConverter, so it can be called whether or not any instance exists or has been
    /// disposed.
    /// </summary>
    public static PropertyName SubtitleTeletextPage { 
      get {
	IntPtr cPtr = ModulePINVOKE.CodeBookProperty_CiemConverter_SubtitleTeletextPage_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
      } 
    }
  }
}
}
