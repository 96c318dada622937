namespace Obratia.Dib {

/// <summary>
/// The CodeBookProperty is for configuring the libdib library.  When you intialize the library you pass
/// in a CodeBook which defines how the library should behave.  This codebook is defined using objects that
/// are subclasses of the CodeBookProperty.  See the specific subclasses for more detailed documentation.
/// </summary>
public partial class CodeBookProperty : global::System.IDisposable {
  public partial class MainConceptMpeg2Compressor : VideoCompressor {
    /// <summary>
    /// Static rather than instance so it can take null: a null wrapper maps to a zero handle
    /// instead of throwing, so native calls receive a null pointer.
    /// </summary>
    public static System.Runtime.InteropServices.HandleRef getCPtr(MainConceptMpeg2Compressor obj) {
      // Returns the stored HandleRef itself, so after Dispose this yields the zeroed handle, not
      // the address of a deleted object.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes the native object only when this wrapper owns it. Wrappers built with cMemoryOwn
    /// false leave the native object alone and only drop their handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking the instance keeps two concurrent Dispose calls from both passing the handle check
      // and deleting the same native object.
      lock(this) {
        if(swigCPtr.Handle != System.IntPtr.Zero) {
          // Ownership is cleared before the delete call, so a repeated or re-entrant Dispose sees
          // false and never deletes twice.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MainConceptMpeg2Compressor(swigCPtr);
          }
          // The handle is zeroed whether or not it was owned. Later calls through getCPtr then
          // pass a null pointer rather than a stale one, and a second Dispose skips this block.
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        // Runs on every Dispose, even when the handle was already zero. It runs inside the lock so
        // both levels tear down as one step.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// For compatibility with old VBR Constant presets this provides the bitrate as an interger.
    /// </summary>
    public static PropertyName BitRate {
      // Each read asks the native side for the name and builds a fresh wrapper. Two reads that
      // return a name never return the same object, so compare the names rather than the
      // references. Every static getter in these classes follows this same pattern.
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_BitRate_get();
        // A zero pointer becomes null, so callers must handle a null name. Passing false means
        // this wrapper does not own the native name, and disposing it never deletes it.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The pending check runs after the wrapper is built. If the native getter raised an error,
        // that error is thrown here and ret is discarded.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This property is no longer used.
    /// </summary>
    public static PropertyName EnableKeyFrameAdjustment {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_EnableKeyFrameAdjustment_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This property is no longer used.
    /// </summary>
    public static PropertyName KeyFrameAdjustment {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_KeyFrameAdjustment_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The adjuestment made to non-keyframes to insure compatibility with a specific target SMPTE duration.
    /// </summary>
    public static PropertyName PaddedDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_PaddedDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The adjustment made to keyframes to insure compatibility with a specific target SMPTE duration.
    /// </summary>
    public static PropertyName KeyFramePaddedDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_KeyFramePaddedDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// When Chroma is 422 this should be 1, otherwise it should be 0.  This must match the corresponding chroma setting in the OutputFormat settings.
    /// </summary>
    public static PropertyName ClosedGop {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_ClosedGop_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This properts contains the mpeg2 settings that are currently exposed by the Main Concept Encoder SDK.
    /// The list of configurations supported by the encoder changes from release to release, but you should at
    /// least be able to support having Profile, Level, Chroma, and Bitrate mode (CBR or VBR).  In general if
    /// the Main Concept Encoder SDK supports other configurations you should also make them available when
    /// using dib export if they are framework independent.  We have removed hardware specific, licensing specific
    /// and deprecated options from the config file.
    /// </summary>
    public static PropertyName ConfigurationFile {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_ConfigurationFile_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This property is the location of the dll that contains the mpeg2 video encoder code.
    /// </summary>
    public static PropertyName EncoderDll {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_EncoderDll_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This property is the location of the dll that contains the mpeg2 video encoder configuration code.
    /// </summary>
    public static PropertyName ConfigDll {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_ConfigDll_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// @DEPRECTATED
    /// </summary>
    public static PropertyName MotionEstimationFactor {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_MotionEstimationFactor_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// @DEPRECTATED
    /// </summary>
    public static PropertyName FormatA53ToC708 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_FormatA53ToC708_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// @DEPRECTATED
    /// </summary>
    public static PropertyName FormatScteToC608Field1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_FormatScteToC608Field1_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// @DEPRECTATED
    /// </summary>
    public static PropertyName FormatScte21ToC608Field1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_FormatScte21ToC608Field1_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// this is the number of frames between iframes
    /// </summary>
    public static PropertyName N {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_N_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// this is the number of frames between ipframes
    /// </summary>
    public static PropertyName M {
      // Read together with N: N is expected to be a multiple of M for the groups to line up
      // evenly, as in 15 and 3.
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_M_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// defines the closed gop interval, only used for zeitgeist gop
    /// </summary>
    public static PropertyName ClosedGopInterval {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_ClosedGopInterval_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName StartWithIFrame {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_StartWithIFrame_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// this describes the motiion search type: 1:fullsearch, 2: logarmit, 3:modlog, 4:extended, 5:full extended
    /// extended gives the best results, but extremely slow
    /// modlog give good results and is fast
    /// </summary>
    public static PropertyName MotionSerachType {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_MotionSerachType_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// If enabled the encoder will use faster MPEG2 encoding methods when Bitrate is lower than other parameters.
    /// </summary>
    public static PropertyName OptimizeForLowBitrates {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_OptimizeForLowBitrates_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// We currently support PROFILE_422 = 7; PROFILE_SIMPLE = 5; PROFILE_MAIN = 4; PROFILE_HIGH = 1;
    /// </summary>
    public static PropertyName Profile {
      // The numbers listed match the ProfileType members, so (int)ProfileType.PROFILE_MAIN gives
      // the value 4 expected here.
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_Profile_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// We currently support LEVEL_LOW = 10; LEVEL_MAIN = 8; LEVEL_HIGH1440 = 6; LEVEL_HIGH = 4;
    /// </summary>
    public static PropertyName Level {
      // The numbers listed match the LevelType members, so (int)LevelType.LEVEL_HIGH1440 gives 6.
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_Level_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The chroma parameter determines what the output chroma setting willbe.  Supported values are:
    /// CHROMA420 = 0, CHROMA422 = 2 or CHROMA422 = 3.
    /// </summary>
    public static PropertyName Chroma {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_Chroma_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The precision of the DC coefficients in bits.  Supported values are DC_PREC_8 = 200, DC_PREC_9 = 201, DC_PREC_10= 202 or DC_PREC_11 = 203.
    /// </summary>
    public static PropertyName IntraDCPrecision {
      // The supported values are 200 plus the bit count minus 8. For example, 10-bit precision is
      // 200 + 2 = 202.
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_IntraDCPrecision_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// VBV Delay, 0 means it is defined in the config file.  Range is currently up to 60000.
    /// </summary>
    public static PropertyName VbvDelay {
      // Zero here means "defer to the config file", so zero cannot request an actual zero delay.
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_VbvDelay_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// VBV Buffer Size, 0 means it is defined in the config file.  Range is currently up to 16000.
    /// </summary>
    public static PropertyName VbvBufferSize {
      // Zero also means "defer to the config file" here, not an empty buffer.
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_VbvBufferSize_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The performance level at which to target encoding.  Acceptable range is 0-16.
    /// </summary>
    public static PropertyName PerformanceLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_PerformanceLevel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Determines the bitrate mode, known as VBR_CONSTANT.  See BitrateModeType for possible values.
    /// </summary>
    public static PropertyName BitrateMode {
      // Set this from a BitrateModeType member cast to an integer. For example, VBR_CONSTANT gives
      // 1.
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_BitrateMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This property is no longer supported.
    /// </summary>
    [global::System.Obsolete("Deprecated 8/23/2022 please use BitRate to configure the average bitrate.")]
    public static PropertyName AverageBitrate {
      // The Obsolete attribute has no error flag, so existing uses still compile with a warning
      // and this getter still reaches the native side.
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_AverageBitrate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The minimum bitrate to use.
    /// </summary>
    public static PropertyName MinimumBitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_MinimumBitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The maximum bitrate to use.
    /// </summary>
    public static PropertyName MaximumBitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_MaximumBitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Set true to use custom quantization tables.  The tables must be set by the caller using the Main Concept SDK directly.
    /// </summary>
    public static PropertyName CustomQuantizationTables {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_CustomQuantizationTables_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// DEPRECATED
    /// </summary>
    public static PropertyName SequenceEndCode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_SequenceEndCode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// DEPRECATED
    /// </summary>
    public static PropertyName MetadataFile {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_MetadataFile_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Currently not supported.
    /// </summary>
    public static PropertyName Analyze {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_Analyze_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This default starttime timecode when generating closed captions, when looking for a starttime timecode the caption writer prefers the audio input timecode first, then the source keywords and finally it uses this value
    /// </summary>
    public static PropertyName Tc0 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_Tc0_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Defines whether the default generated timecode should be drop frame or non drop frame.  For caption writing if the input timecode is drop frame this one should be as well.
    /// </summary>
    public static PropertyName DropFrameTc0 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MainConceptMpeg2Compressor_DropFrameTc0_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Default constructor.
    /// </summary>
    public MainConceptMpeg2Compressor() : this(ModulePINVOKE.new_CodeBookProperty_MainConceptMpeg2Compressor(), true) {
      // The chained constructor passes true, so this wrapper owns the new native object and
      // Dispose deletes it. If native construction raised an error, it is thrown here after the
      // base constructor has already run.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The profile to use for mpeg2 video compression.  Higher profiles represent more featurerich encoding, but are not
    /// compatible with legacy devices.
    /// 
    /// Main Concept SDK 6.1 Values
    /// PROFILE_422 = 7
    /// PROFILE_SIMPLE = 5
    /// PROFILE_MAIN = 4
    /// PROFILE_HIGH = 1
    /// </summary>
    public enum ProfileType
    {
       /// <summary>
       /// These values are passed to the native encoder as they are, and they are not contiguous.
       /// Renumbering a member or inserting one changes what the encoder receives.
       /// </summary>
       PROFILE_422        =  7,
       PROFILE_SIMPLE     =  5,
       PROFILE_MAIN       =  4,
       PROFILE_HIGH       =  1
    }

    /// <summary>
    /// The level to use for mpeg2 video compression.  Higher profiles represent more featurerich encoding, but are not
    /// compatible with legacy devices.
    /// 
    /// Main Concept SDK 6.1 Values
    /// VAL_VC_LEVEL_LOW        (10)
    /// VAL_VC_LEVEL_MAIN       (8)
    /// VAL_VC_LEVEL_HIGH       (4)
    /// VAL_VC_LEVEL_HIGH_1440  (6)
    /// VAL_VC_LEVEL_HIGH1440_16_9 = 6 deprecated please use VAL_VC_LEVEL_HIGH_1440.
    /// </summary>
    public enum LevelType
    {
       /// <summary>
       /// A single member covers 6, the value listed for both HIGH_1440 names above. Do not
       /// renumber these members for the same reason as ProfileType.
       /// </summary>
       LEVEL_LOW        = 10,
       LEVEL_MAIN       =  8,
       LEVEL_HIGH1440   =  6,
       LEVEL_HIGH       =  4
    }

    /// <summary>
    /// VBR_VARIABLE1 is 0, so default(BitrateModeType) and an uninitialized field of this type both
    /// select it. Keep the numbers as they are, because the native side reads them directly.
    /// </summary>
    public enum BitrateModeType
    {
       VBR_VARIABLE1    =  0,
       VBR_CONSTANT     =  1,
       VBR_CQT          =  2,
       VBR_CQT_STRICT   =  3
    }

  }
  public class MediaFoundationH264Compresor : VideoCompressor {
    /// <summary>
    /// Holds the pointer to the derived native object. The base class receives the upcast pointer
    /// from the constructor, and both refer to the same native object.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    public static System.Runtime.InteropServices.HandleRef getCPtr(MediaFoundationH264Compresor obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Follows the same order as the MPEG-2 compressor: ownership is cleared before the delete, the
    /// handle is zeroed, and then the base is disposed inside the lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MediaFoundationH264Compresor(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        // swigCMemOwn is inherited and is already false by this point, so the base class does not
        // treat the native object as owned and delete it again.
        base.Dispose(disposing);
      }
    }

    public static PropertyName RateControlMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_RateControlMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// CQP quality
    /// </summary>
    public static PropertyName Quality {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_Quality_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_BitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Profile {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_Profile_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Level {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_Level_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdaptiveMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_AdaptiveMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// VM, number of bits in virtual buffer for peak bitrate.
    /// </summary>
    public static PropertyName BufferSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_BufferSize_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// VPBR, max allowed bitrate
    /// </summary>
    public static PropertyName MaxBitrate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_MaxBitrate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Complexity {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_Complexity_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Cabac {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_Cabac_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BFrames {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_BFrames_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName GopSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_GopSize_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Threads {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_Threads_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ContentType {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_ContentType_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Qp {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_Qp_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName QpI {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_QpI_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName QpP {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_QpP_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName QpB {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_QpB_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MinQp {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_MinQp_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaxQp {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_MaxQp_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LowLatency {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_LowLatency_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The base class gets the pointer converted by SWIGUpcast to its own type, while this class
    /// keeps the unconverted pointer for its own native calls. HandleRef(this, ...) keeps this
    /// wrapper from being collected while a native call that uses the handle is running.
    /// </summary>
    public MediaFoundationH264Compresor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MediaFoundationH264Compresor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Passes true, so this wrapper owns the new native object and must be disposed to delete it. A
    /// native construction error is thrown here after both constructors have run.
    /// </summary>
    public MediaFoundationH264Compresor() : this(ModulePINVOKE.new_CodeBookProperty_MediaFoundationH264Compresor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
  public partial class McwH264Compressor : VideoCompressor {
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    public static System.Runtime.InteropServices.HandleRef getCPtr(McwH264Compressor obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Follows the same order as the other compressors: ownership is cleared first, then the handle
    /// is zeroed, and the base is disposed last, all under the lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_McwH264Compressor(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName LogLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_LogLevel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName QueueDepth {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_QueueDepth_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RemoveOptionsSei {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_RemoveOptionsSei_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Variants {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_Variants_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName QualityVariants {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH264Compressor_QualityVariants_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// With cMemoryOwn false, this wrapper never deletes the native object. The code that created
    /// the object keeps that duty, and the object must outlive the wrapper's use.
    /// </summary>
    public McwH264Compressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_McwH264Compressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

  }
}
}
