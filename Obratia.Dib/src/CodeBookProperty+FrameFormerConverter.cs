/*
 * Exposes native video-converter settings to .NET code. Nested converter classes under
 * CodeBookProperty each wrap a native object through a HandleRef. Their static properties return
 * PropertyName keys fetched through ModulePINVOKE. Every key getter follows one path: call the
 * native getter, wrap a non-zero pointer in a PropertyName that does not own it (a zero pointer
 * gives null), then rethrow any exception left pending. Default constructors create and own a
 * native object. The (IntPtr, bool) constructors adopt an existing pointer and pass an upcast
 * pointer to the VideoConverter base.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection.Emit;

namespace Obratia.Dib {
public partial class CodeBookProperty : IDisposable {

/// <since>8.9</since>
  public partial class DolbyVisionPostprocessor : CodeBookProperty.VideoConverter {
    /// <summary>
    /// Every enum in this file gives each member an explicit number. Renaming or reordering members
    /// therefore leaves their values unchanged, and a new member needs its own explicit number so
    /// it does not silently take one already in use.
    /// </summary>
    public enum RpuCompressionType {
      Basic = 0,
      IdrRefresh = 1
    }

    /// <summary>
    /// The five members run from 0 to 4 with no gaps. An unset field or default(ContentType) holds
    /// DefaultContent, because it is the member numbered 0.
    /// </summary>
    public enum ContentType {
      DefaultContent = 0,
      MovieContent = 1,
      GameContent = 2,
      SportsContent = 3,
      UserGeneratredContent = 4
    }

    /// <summary>
    /// An unset field of this type holds None (0), not the member named Default (1). Code that
    /// wants the Default behaviour has to assign it explicitly.
    /// </summary>
    public enum FilterType {
      None = 0,
      Default = 1,
      Window = 2
    }

    /// <summary>
    /// Off is 0, so a zero-initialized value reads as Off. C# lets any integer be cast to this type
    /// without error: (ReferenceModeType)2 compiles and runs but matches neither member.
    /// </summary>
    public enum ReferenceModeType {
      Off = 0,
      On = 1
    }

    /// <summary>
    /// Each member's number is its position in a run of names that climbs by 375K per step,
    /// starting at 6504K. For example, 6504 + 375 × 1 = 6879 gives WHITE_POINT_6879K = 1, and 6504
    /// + 375 × 15 = 12129 gives WHITE_POINT_12129K = 15. A new member would keep the pattern only
    /// at 16 with 12504K.
    /// </summary>
    public enum WhitePointType {
      WHITE_POINT_6504K = 0,
      WHITE_POINT_6879K = 1,
      WHITE_POINT_7254K = 2,
      WHITE_POINT_7629K = 3,
      WHITE_POINT_8004K = 4,
      WHITE_POINT_8379K = 5,
      WHITE_POINT_8754K = 6,
      WHITE_POINT_9129K = 7,
      WHITE_POINT_9504K = 8,
      WHITE_POINT_9879K = 9,
      WHITE_POINT_10254K = 10,
      WHITE_POINT_10629K = 11,
      WHITE_POINT_11004K = 12,
      WHITE_POINT_11379K = 13,
      WHITE_POINT_11754K = 14,
      WHITE_POINT_12129K = 15
    }

    /// <summary>
    /// Returns the key for this setting by calling the native getter on every read, so two reads
    /// produce two separate PropertyName objects. A caller that reads it in a loop can keep one in
    /// a local instead.
    /// </summary>
    public static PropertyName ReferenceMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_DolbyVisionPostprocessor_ReferenceMode_get();
        // A zero pointer from the native side is turned into null rather than into a wrapper
        // around nothing. Callers must therefore check for null before using the key. The false
        // argument marks the wrapper as not owning the native key, so releasing the wrapper leaves
        // the key in place.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The pending-exception check comes after the native call and before the value is
        // returned. An error raised on the native side is then thrown here, in the getter that
        // caused it, instead of the caller receiving a possibly null key with no sign of failure.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates the native object first and hands its pointer to the (IntPtr, bool) constructor with
    /// ownership set to true. The pending check runs only after that chained constructor has
    /// finished, so the wrapper already exists when a native creation error is thrown.
    /// </summary>
    public DolbyVisionPostprocessor() : this(ModulePINVOKE.new_CodeBookProperty_DolbyVisionPostprocessor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

/// <since>5.1</since>
  public class FrameFormerConverter : CodeBookProperty.VideoConverter {
    /// <summary>
    /// Holds the pointer typed as this derived class, while the base keeps its own upcast pointer.
    /// HandleRef ties the pointer to this wrapper, so the garbage collector cannot reclaim the
    /// wrapper while a native call is using it.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Adopts an existing native object. The base receives the pointer converted by the upcast
    /// call, and this class stores the unconverted one, so both levels refer to the same native
    /// object. cMemoryOwn decides whether Dispose will later delete it. Passing true for a pointer
    /// owned elsewhere would lead to a second delete.
    /// </summary>
    public FrameFormerConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_FrameFormerConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets a null wrapper be passed as a zero handle instead of throwing NullReferenceException.
    /// For a live object, the stored HandleRef is returned as is, and it becomes a zero handle once
    /// Dispose has run.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.FrameFormerConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Releases the native object at most once. Afterwards the handle is zero, and the base class
    /// gets its turn in every case.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking on the wrapper means two threads disposing the same object at the same moment run
      // this block one after the other. Only the first of them sees a non-zero handle and an
      // owning flag.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // A wrapper built with cMemoryOwn false only borrows the native object, so it skips the
          // delete but still clears its handle below.
          if (swigCMemOwn) {
            // The flag is cleared before the delete call, so a repeated or re-entrant Dispose
            // cannot reach the delete a second time for the same pointer.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_FrameFormerConverter(swigCPtr);
          }
          // Zeroing the handle makes later Dispose calls skip this block. It also makes getCPtr
          // hand out a zero handle instead of a pointer to freed memory.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // The base Dispose runs whether or not this object owned or still held a handle, so the
        // base can release its own state even when this level had nothing left to do.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// COLOR_METHOD_YRGB is 0 and is therefore the value of an unset field of this type.
    /// </summary>
    public enum ColorMethod {
      COLOR_METHOD_YRGB = 0, ///< Convert luma (Y) and chroma (Cr,Cb) channels independently.
      COLOR_METHOD_RGB = 1 ///< Convert Y, Cr, and Cb through R'G'B' space.
    }

    /// <summary>
    /// This enum and FrameRateConverter.ConversionMode are separate types with the same short name
    /// and different members. Code that refers to both must qualify which one it means.
    /// </summary>
    public enum ConversionMode {
      CONVERSION_MODE_SYNC = 0, ///< <I>Hard/Genlock/Timecode only -</I> Frame-sync only; do not cadence, interpolate, or otherwise change the data or temporal characteristics of the material.
      CONVERSION_MODE_LINEAR = 1, ///< <I>Hard/Genlock/Timecode only -</I> Linear only; no motion compensation or other experimental interpolation strategies.
      CONVERSION_MODE_MOTION_COMP = 2 ///< <I>Hard/Genlock/Timecode only -</I> Use analysis-controlled blending between frame offsets.
    }

    /// <summary>
    /// CADENCE_NONE (0) and CADENCE_AUTO (1) follow the source, while values 2 through 4 force a
    /// fixed output pattern. Code that treats "greater than AUTO" as "forced cadence" relies on
    /// this numbering staying as it is.
    /// </summary>
    public enum Cadence {
      CADENCE_NONE = 0, ///< No cadence needed.  Do not track or apply cadence to material.
      CADENCE_AUTO = 1, ///< Copy detected cadence to the output.
      CADENCE_22 = 2, ///< <B>Conversion Only -</B> Output a 2:2 cadence on conversion regardless of source cadence.
      CADENCE_23 = 3, ///< <B>Conversion Only -</B> Output a 2:3 cadence on conversion regardless of source cadence.
      CADENCE_2332 = 4 ///< <B>Conversion Only -</B> Output a 2:3:3:2 cadence on conversion regardless of source cadence.
    }

    /// <summary>
    /// The three members are numbered 0 to 2, with hard clipping as the zero default.
    /// </summary>
    public enum DisplayMappings {
      DISPLAY_MAPPING_HARD_CLIP = 0, ///< Clip any pixels that are out of the available range, and modulate overall gamma slightly in order to compensate.
      DISPLAY_MAPPING_SOFT_CLIP = 1, ///< Apply soft clipping to attentuate highlights.
      DISPLAY_MAPPING_EXPAND_HIGHLIGHTS = 2 ///< Isolate highlights and clip quickly, preserving available dynamic range for the rest of the space but creating abberations in pixels with unclipped values in one or two color channels.
    }

    /// <since>5.5.5</since>
    public enum QuantizationModeType {
      /// <summary>
      /// Members 0–2 are the exclusive-range variants (ceil, round, floor), 3–5 the inclusive ones
      /// in the same order, and 6–7 the floor variants with an added clamp. For example, under
      /// INC_FLOOR_HC an input quantized to 0 ends as 4 and one quantized to 255 ends as 251. Under
      /// INC_FLOOR the same inputs stay at 0 and 255.
      /// </summary>
      QUANTISATION_MODE_EXC_CEIL = 0, ///< Quantize values in the range of 1 up to 255
      QUANTISATION_MODE_EXC_ROUND = 1, ///< Quantize values in the range of 1 up to 255
      QUANTISATION_MODE_EXC_FLOOR = 2, ///< Quantize values in the range of 1 up to 255
      QUANTISATION_MODE_INC_CEIL = 3, ///< Quantize values in the range of 0 up to 255
      QUANTISATION_MODE_INC_ROUND = 4, ///< Quantize values in the range of 0 up to 255
      QUANTISATION_MODE_INC_FLOOR = 5, ///< Quantize values in the range of 0 up to 255
      QUANTISATION_MODE_EXC_FLOOR_HC = 6, ///< Quantize values in the range of 1 up to 255 and then clamp to [4, 251]
      QUANTISATION_MODE_INC_FLOOR_HC = 7 ///< Quantize values in the range of 0 up to 255 and then clamp to [4, 251]
    }

    /// <since>8.2.1</since>
    public enum SDR_OETF {
      /// <summary>
      /// BT.709 exact is 0, so it is what an unset field of this type selects.
      /// </summary>
      SDR_OETF_BT_709_EXACT = 0, ///< Apply the BT.709 "exact" transfer curve.
      SDR_OETF_POWER_LAW = 1 ///< Apply an extensible square-root power-law response.
    }

    /// <summary>FrameFormerFrame Width Property</summary>
    /// <since>5.1</since>
    public static PropertyName Width {
      // Each converter class fetches its keys through its own native getters. This Width key comes
      // from the FrameFormerConverter getter only, and null here means that getter returned no
      // key.
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_Width_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>FrameFormerFrame Height Property</summary>
      /// <since>5.1</since>
    public static PropertyName Height {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_Height_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>FrameFormerFrame ColorPrimaries Property - Including Rec. 2100</summary>
      /// <since>7.3.1</since>
    public static PropertyName ColorPrimaries {
      get {
        // Same fetch, wrap and rethrow sequence as the other keys. A null result means the native
        // getter returned a zero pointer, not that an exception occurred, since an exception would
        // have been thrown on the next line.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_ColorPrimaries_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>FrameFormerFrame Transfer Characteristics - Can set to 2100, HDR10, HLG</summary>
      /// <since>7.0</since>
    public static PropertyName TransferCharacteristics {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_TransferCharacteristics_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Output Conversion FrameDuration, use Numerator/Denominator</summary>
      /// <since>5.2.2</since>
    public static PropertyName FrameDuration {
      get {
        // FrameRateConverter also exposes a FrameDuration key through a different native getter.
        // The two are separate members despite sharing a name.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_FrameDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Conversion Timescale - Scale that temporal CodeBooks mmust work in, if they need a global timescale</summary>
      /// <since>5.3</since>
    public static PropertyName TimeScale {
      get {
        // This TimeScale and FrameRateConverter.TimeScale are fetched by different native
        // functions, so code that switches converter class must switch which key it reads as well.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_TimeScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>FrameFormer FieldOrder Property</summary>
      /// <since>5.1</since>
    public static PropertyName FieldOrder {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_FieldOrder_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>The input cadence value for the conversion.</summary>
      /// <since>5.2.2</since>
    public static PropertyName InputCadenceMode {
      get {
        // The input and output cadence settings come as four separate keys, a mode and a phase for
        // each side, and each is fetched on its own.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_InputCadenceMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>The input cadence phase value for the conversion.</summary>
      /// <since>5.2.2</since>
    public static PropertyName InputCadencePhase {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_InputCadencePhase_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>The output cadence value for the conversion.</summary>
      /// <since>5.2.2</since>
    public static PropertyName OutputCadenceMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_OutputCadenceMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>The output cadence phase value for the conversion.</summary>
      /// <since>5.2.2</since>
    public static PropertyName OutputCadencePhase {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_OutputCadencePhase_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <since>6.1</since>
    public static PropertyName HorizontalAspect {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_HorizontalAspect_get();
        // The horizontal aspect, scale and offset keys introduced alongside it are independent
        // lookups. Reading one does not fetch or cache any of the others.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <since>6.1</since>
    public static PropertyName Scale {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_Scale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <since>6.1</since>
    public static PropertyName HorizontalOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_HorizontalOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <since>6.1</since>
    public static PropertyName VerticalOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_VerticalOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Pixel Aspect Ratio Property - Should not be separate from Width or Height</summary>
      /// <since>7.2</since>
    public static PropertyName HorizontalPixelAspectRatio {
      get {
        // The horizontal and vertical pixel-aspect keys are fetched separately. Code that sets one
        // without the other, or without Width and Height, is acting against the summary above.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_HorizontalPixelAspectRatio_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Pixel Aspect Ratio Property - Should not be separate from Width or Height</summary>
      /// <since>7.2</since>
    public static PropertyName VerticalPixelAspectRatio {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_VerticalPixelAspectRatio_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Horizontal DPI</summary>
      /// <since>7.0.10</since>
    public static PropertyName HorizontalResolution {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_HorizontalResolution_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Vertical DPI</summary>
      /// <since>7.0.10</since>
    public static PropertyName VerticalResolution {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_VerticalResolution_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Maximum encountwerted luminance on the input, in nits.</summary>
      /// <since>5.2.2</since>
    public static PropertyName InputMaxLuminance {
      get {
        // InputMaxLuminance and OutputMaxLuminance are two independent keys with identical fetch
        // logic. Swapping them compiles without complaint, so the call site is the only place the
        // direction is fixed.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_InputMaxLuminance_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Maximum encountwerted luminance on the output, in nits.</summary>
      /// <since>5.2.2</since>
    public static PropertyName OutputMaxLuminance {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_OutputMaxLuminance_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <since>5.2.2</since>
    public static PropertyName EnableSceneReferencedConversion {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_EnableSceneReferencedConversion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Method for mapping incoming content to colors not present in the output gamut.  One of DISPLAY_MAPPINGS.</summary>
      /// <since>5.2.2</since>
    public static PropertyName DisplayMapping {
      get {
        // The value stored under this key is described as a display-mapping choice. The enum in
        // this class with members for hard clip, soft clip and expanding highlights is
        // DisplayMappings, numbered 0 to 2.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_DisplayMapping_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Method for mapping incoming content to colors not present in the output gamut.  One of COLOR_METHODS.</summary>
      /// <since>5.2.2</since>
    public static PropertyName DisplayMappingMethod {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_DisplayMappingMethod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Threshold scale - What value the highlights will begin to be corrected, used in the EXPAND_HIGHLIGHTS display mapping.</summary>
      /// <since>5.2.2</since>
    public static PropertyName ExpandHighlightsThreshold {
      get {
        // This threshold key and the gain key below are documented as applying to the
        // EXPAND_HIGHLIGHTS mapping, which is value 2 of DisplayMappings.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_ExpandHighlightsThreshold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Highlight gain adjustment - What the amount of additional gain applied region close to the signal maximum.</summary>
      /// <since>5.2.2</since>
    public static PropertyName ExpandHighlightsGain {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_ExpandHighlightsGain_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName GammaAdjustment {
      get {
        // Like the other keys, this one carries no description here, so its meaning has to come
        // from the native side. The fetch and null handling are the same as for every key in this
        // class.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_GammaAdjustment_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName GammaAdjustmentMethod {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_GammaAdjustmentMethod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ScaleAdjustment {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_ScaleAdjustment_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Transfer function used when converting HDR to SDR</summary>
      /// <since>8.2.1</since>
    public static PropertyName SdrTransferFunction {
      get {
        // The value this key takes is described as a transfer function for HDR-to-SDR conversion.
        // The enum in this class with such members is SDR_OETF, with 0 for BT.709 exact and 1 for
        // the power law.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_SdrTransferFunction_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Enable temporal scale factor</summary>
      /// <since>5.2.2</since>
    public static PropertyName TemporalScaleFactor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_TemporalScaleFactor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Output the first valid frame "easy" to ease frame accuracy testing</summary>
      /// <since>5.1</since>
    public static PropertyName FirstOutputFrame {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_FirstOutputFrame_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Conversion Mode</summary>
      /// <since>5.1</since>
    public static PropertyName TemporalConversionMode {
      get {
        // The conversion-mode value kept under this key lines up with the ConversionMode enum of
        // this class, whose members are numbered 0 to 2.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_TemporalConversionMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Enable soft-sync</summary>
      /// <since>5.1</since>
    public static PropertyName EnableSoftSync {
      get {
        // EnableSoftSync and EnableSoftFrameSync share the same summary but come from different
        // native getters, so they are distinct keys and one cannot stand in for the other.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_EnableSoftSync_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <since>5.1.1</since>
    public static PropertyName SoftSyncDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_SoftSyncDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Enable soft-sync</summary>
      /// <since>6.0</since>
    public static PropertyName EnableSoftFrameSync {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_EnableSoftFrameSync_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <since>6.0</since>
    public static PropertyName EnableIntraFrameCuts {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_EnableIntraFrameCuts_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Enable detection of vertical and horizontal blanking areas on input.</summary>
      /// <since>6.1</since>
    public static PropertyName EnableBlankingDetection {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_EnableBlankingDetection_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Enable chroma-based analysis</summary>
      /// <since>6.2</since>
    public static PropertyName EnableChromaAnalysis {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_EnableChromaAnalysis_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Bi-directional inter-frame search interpolation amount</summary>
      /// <since>5.1</since>
    public static PropertyName BidirectionalInterpolationAmount {
      get {
        // Each read performs a native call plus a pending-exception check, and a read that fails
        // throws instead of returning a stale key.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_BidirectionalInterpolationAmount_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Motion Compensation Attenuation</summary>
      /// <since>5.1</since>
    public static PropertyName MotionCompoenstionAttenuation {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_MotionCompoenstionAttenuation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Where cadenced targets are superimposed</summary>
      /// <since>5.2.2</since>
    public static PropertyName AbsoluteInterpolationOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_AbsoluteInterpolationOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Number of thread used by the conversion routine.</summary>
      /// <since>4.2.10</since>
    public static PropertyName Threads {
      get {
        // The thread-count key and the CpuAffinity and IntraframeConcurrency keys below are
        // fetched independently, with no ordering required between them.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_Threads_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CpuAffinity {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_CpuAffinity_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Use more threads per frame (more efficient) or fewer threads per frame (lower latency)</summary>
      /// <since>4.2.10</since>
    public static PropertyName IntraframeConcurrency {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_IntraframeConcurrency_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Quantization mode, using a QUANTISATION_MODE</summary>
      /// <since>5.5.5</since>
    public static PropertyName QuantizationMode {
      get {
        // The value kept under this key is described as one of the QUANTISATION_MODE members,
        // which are numbered 0 to 7 in QuantizationModeType.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_QuantizationMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>Under which frames-per-second are we doing MPL</summary>
      /// <since>2.0.1</since>
    public static PropertyName MinimumMotionCompensatedProgressiveFramesPerSecond {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_MinimumMotionCompensatedProgressiveFramesPerSecond_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>We never allow autocadence at a lower rate than this.</summary>
      /// <since>5.1</since>
    public static PropertyName MinimumAutoCadenceProgressiveFramesPerSecond {
      get {
        // Both minimum frames-per-second keys, this one and the motion-compensated one above, use
        // the same fetch, null and rethrow sequence and share no state.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_MinimumAutoCadenceProgressiveFramesPerSecond_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <summary>EnableLiveConversion, for live verification, TRUE</summary>
      /// <since>5.1</since>
    public static PropertyName EnableLiveConversion {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_EnableLiveConversion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

      /// <since>5.1</since>
    public static PropertyName MaximumSupportedLatency {
      get {
        // Last key of this class. Like the rest, it is static, so reading it needs no
        // FrameFormerConverter instance and never touches swigCPtr.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameFormerConverter_MaximumSupportedLatency_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native converter. The pending check after the chained constructor
    /// throws any creation error, but only once the wrapper has already been built around the
    /// returned pointer.
    /// </summary>
    public FrameFormerConverter() : this(ModulePINVOKE.new_CodeBookProperty_FrameFormerConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

/// <since>6.3</since>
  public class FrameRateConverter : CodeBookProperty.VideoConverter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Same adoption pattern as FrameFormerConverter: the base gets the upcast pointer from this
    /// class's own upcast function, and this class keeps the unconverted one.
    /// </summary>
    public FrameRateConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_FrameRateConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.FrameRateConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Releases the native object once under a lock, clearing the ownership flag before the delete
    /// and zeroing the handle after it, then runs the base Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_FrameRateConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// NearestNeighbor is 0, so it is the value of an unset field of this type. The members and
    /// numbering differ from FrameFormerConverter.ConversionMode.
    /// </summary>
    public enum ConversionMode {
      NearestNeighbor = 0,
      MotionCompensated = 1,
      TelecinePulldown = 2
    }

    /// <since>7.2</since>
    public enum SearchStrength {
      /// <summary>
      /// Low, Medium and High are 0, 1 and 2, so comparing values numerically follows the order of
      /// strength.
      /// </summary>
      Low = 0,
      Medium = 1,
      High = 2
    }

/// <since>6.3</since>
    public static PropertyName TimeScale {
      get {
        // Every key getter of this class repeats the fetch, null mapping and pending-exception
        // rethrow used throughout the file.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameRateConverter_TimeScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

/// <since>6.3</since>
    public static PropertyName FrameDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameRateConverter_FrameDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

/// <since>6.3</since>
    public static PropertyName Mode {
      get {
        // The value kept under this key lines up with this class's ConversionMode, and the
        // Strength key below lines up with SearchStrength.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameRateConverter_Mode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

/// <since>7.2</since>
    public static PropertyName Strength {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameRateConverter_Strength_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

/// <since>7.0</since>
    public static PropertyName MplProperties {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FrameRateConverter_MplProperties_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

/// <since>6.3</since>
    public FrameRateConverter() : this(ModulePINVOKE.new_CodeBookProperty_FrameRateConverter(), true) {
      // Creates and owns a native FrameRateConverter. Creation errors are thrown only after the
      // chained constructor has stored the pointer.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

/// <since>7.2</since>
  public partial class GamutLevelConverter : CodeBookProperty.VideoConverter, SelectableComputeSwigInterface {
    /// <summary>
    /// Holds the derived-type pointer next to the base's upcast copy. This class also declares
    /// SelectableComputeSwigInterface, and its Dispose is not overridden here.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Adopts the pointer the same way as the other converters, with the base receiving the result
    /// of this class's own upcast call.
    /// </summary>
    public GamutLevelConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_GamutLevelConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for null so that a missing converter can still be passed as a pointer
    /// argument.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.GamutLevelConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

}

}
