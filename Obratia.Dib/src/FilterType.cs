/*
 * Wraps a native filter-type object behind a managed handle and exposes a long list of native uint
 * identifiers as static read-only fields, plus three static lookups that pass an index or
 * identifier straight to the native module. An instance either owns its native object, as with the
 * parameterless constructor, or only borrows a pointer handed in; Dispose or the finalizer deletes
 * the pointer only in the owning case. The three lookups and the parameterless constructor follow
 * the same sequence: call into ModulePINVOKE, check its pending-exception flag, and throw the
 * retrieved exception before anything is returned. The identifier fields are filled once, when the
 * type's static initialization runs, and keep those values for the rest of the process.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Instance state is only the handle and the ownership flag. The static identifier fields and
/// lookups never touch an instance, so they work without ever constructing one.
/// </summary>
public class FilterType : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable while a native call
  /// that receives the HandleRef is running. That keeps the finalizer from releasing the pointer
  /// mid-call. A zero handle marks a wrapper that is released or never held a pointer, and Dispose
  /// relies on exactly that test.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object. Dispose clears it
  /// before the delete call, so a repeated release cannot reach the delete a second time.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without checking it. With cMemoryOwn false, disposal later
  /// just drops the handle and leaves the native object alone, so whoever handed out the pointer
  /// keeps responsibility for it. With true, this wrapper deletes it. Passing IntPtr.Zero yields a
  /// wrapper that Dispose treats as already released.
  /// </summary>
  public FilterType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives other wrappers the handle to pass into native calls. A null argument yields a handle
  /// whose pointer is IntPtr.Zero instead of throwing, so a caller passing it on hands a zero
  /// pointer to the native side. A disposed instance likewise returns its zeroed handle.
  /// </summary>
  public static HandleRef getCPtr(FilterType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It takes the
  /// same release path, so an owned native object that was never disposed explicitly is still
  /// deleted once the wrapper is collected.
  /// </summary>
  ~FilterType() {
    Dispose(false);
  }

  /// <summary>
  /// Releases now, then removes the object from the finalization queue so the finalizer's release
  /// does not run later. For an owning wrapper, the first call finds a non-zero handle and the flag
  /// true, clears the flag, deletes, and zeroes the handle. A second call finds the zero handle and
  /// does nothing.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locks on the instance so two threads calling Dispose cannot interleave their check-and-clear
    // steps on the handle and the flag.
    lock(this) {
      // A zero handle means the pointer was never set or is already released. Skipping here is
      // what makes repeated calls harmless.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native delete. If the delete throws, the handle stays non-zero, but
          // the next call sees the flag false, skips the delete and only zeroes the handle.
          swigCMemOwn = false;
          ModulePINVOKE.delete_FilterType(swigCPtr);
        }
        // Zeroed for owned and borrowed pointers alike, so after disposal getCPtr returns a zero
        // handle instead of a pointer that may no longer be valid.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passes the int index straight to the native side and returns its uint. That result has the
  /// same type as the identifier fields below and as the argument GetName and GetCanonicalType
  /// take. There is no range check here, so an out-of-range index is handled only by whatever the
  /// native call does. Being static with an int parameter, this overloads object.GetType() rather
  /// than replacing it, so instance.GetType() still returns a System.Type.
  /// </summary>
  public static uint GetType(int index) {
    uint ret = ModulePINVOKE.FilterType_GetType(index);
    // This check follows every native call in the methods and constructor. When the flag is set,
    // the exception from Retrieve is thrown, so ret is never returned while an error is pending.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a uint identifier of the same type as the fields below and the result of GetType, and
  /// returns the native side's string for it. This method does not decide whether an unknown
  /// identifier yields null, an empty string or a pending error.
  /// </summary>
  public static string GetName(uint identifier) {
    string ret = ModulePINVOKE.FilterType_GetName(identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps one uint identifier to another through the native side, so the result can be fed back
  /// into GetName or GetCanonicalType. Nothing here guarantees the result differs from the input.
  /// </summary>
  public static uint GetCanonicalType(uint identifier) {
    uint ret = ModulePINVOKE.FilterType_GetCanonicalType(identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native object and takes ownership by chaining to the pointer constructor with
  /// cMemoryOwn true, so Dispose or the finalizer deletes it. The chained constructor runs first,
  /// which is why the pending-error check can only happen in this body, after the wrapper already
  /// holds the pointer.
  /// </summary>
  public FilterType() : this(ModulePINVOKE.new_FilterType(), true) {
    // If the native constructor recorded an error, the exception escapes and the caller never gets
    // a reference to the wrapper. Any pointer it stored is left for the finalizer's release path,
    // since finalization was not suppressed.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each identifier field calls its own native getter exactly once, during the type's static
  /// initialization, and ordinary code cannot change it afterwards. With no static constructor, the
  /// runtime may run these initializers at any point before the first static field is read, and
  /// they run in the order written. An exception from any getter surfaces as a
  /// TypeInitializationException and leaves the whole type unusable for the process.
  /// </summary>
  public readonly static uint MetadataAnalyzer = ModulePINVOKE.FilterType_MetadataAnalyzer_get();
  public readonly static uint AudioAnalyzer = ModulePINVOKE.FilterType_AudioAnalyzer_get();
  public readonly static uint AudioPeakAnalyzer = ModulePINVOKE.FilterType_AudioPeakAnalyzer_get();
  public readonly static uint AudioPsnrAnalyzer = ModulePINVOKE.FilterType_AudioPsnrAnalyzer_get();
  public readonly static uint AudioOffsetAnalyzer = ModulePINVOKE.FilterType_AudioOffsetAnalyzer_get();
  public readonly static uint NielsenWatermarkAnalyzer = ModulePINVOKE.FilterType_NielsenWatermarkAnalyzer_get();
  public readonly static uint NielsenWatermarkDecoder = ModulePINVOKE.FilterType_NielsenWatermarkDecoder_get();
  public readonly static uint EbuR128Analyzer = ModulePINVOKE.FilterType_EbuR128Analyzer_get();
  public readonly static uint LegacySilenceDetectionAnalyzer = ModulePINVOKE.FilterType_LegacySilenceDetectionAnalyzer_get();
  public readonly static uint SilenceDetectionAnalyzer = ModulePINVOKE.FilterType_SilenceDetectionAnalyzer_get();
  public readonly static uint DolbyEDetectionAnalyzer = ModulePINVOKE.FilterType_DolbyEDetectionAnalyzer_get();
  public readonly static uint DolbyAtmosLoudnessAnalyzer = ModulePINVOKE.FilterType_DolbyAtmosLoudnessAnalyzer_get();
  public readonly static uint AudioPeakLimiterAnalyzer = ModulePINVOKE.FilterType_AudioPeakLimiterAnalyzer_get();
  public readonly static uint VoiceActivityAnalyzer = ModulePINVOKE.FilterType_VoiceActivityAnalyzer_get();
  /// <summary>
  /// Fields from here to the end of this group carry the Compressor suffix. Their values come only
  /// from the native getters, so comparisons should use the fields themselves rather than numbers
  /// copied from a run.
  /// </summary>
  public readonly static uint AudioCompressor = ModulePINVOKE.FilterType_AudioCompressor_get();
  public readonly static uint AacCompressor = ModulePINVOKE.FilterType_AacCompressor_get();
  public readonly static uint Ac4Compressor = ModulePINVOKE.FilterType_Ac4Compressor_get();
  public readonly static uint AppleLosslessCompressor = ModulePINVOKE.FilterType_AppleLosslessCompressor_get();
  public readonly static uint CoreAudioCompressor = ModulePINVOKE.FilterType_CoreAudioCompressor_get();
  public readonly static uint DolbyECompressor = ModulePINVOKE.FilterType_DolbyECompressor_get();
  public readonly static uint DtsHdCompressor = ModulePINVOKE.FilterType_DtsHdCompressor_get();
  public readonly static uint DtsXCompressor = ModulePINVOKE.FilterType_DtsXCompressor_get();
  public readonly static uint Ec3Compressor = ModulePINVOKE.FilterType_Ec3Compressor_get();
  public readonly static uint Ec3JocCompressor = ModulePINVOKE.FilterType_Ec3JocCompressor_get();
  public readonly static uint FlacCompressor = ModulePINVOKE.FilterType_FlacCompressor_get();
  public readonly static uint FraunhoferMpegHCompressor = ModulePINVOKE.FilterType_FraunhoferMpegHCompressor_get();
  public readonly static uint LameCompressor = ModulePINVOKE.FilterType_LameCompressor_get();
  public readonly static uint MainConceptAacCompressor = ModulePINVOKE.FilterType_MainConceptAacCompressor_get();
  public readonly static uint MainConceptLayer2Compressor = ModulePINVOKE.FilterType_MainConceptLayer2Compressor_get();
  public readonly static uint MediaFoundationAudioCompressor = ModulePINVOKE.FilterType_MediaFoundationAudioCompressor_get();
  public readonly static uint OpusCompressor = ModulePINVOKE.FilterType_OpusCompressor_get();
  public readonly static uint VorbisCompressor = ModulePINVOKE.FilterType_VorbisCompressor_get();
  public readonly static uint WmaCompressor = ModulePINVOKE.FilterType_WmaCompressor_get();
  /// <summary>
  /// Converter identifiers start here. They are plain uint values, so the type system does not stop
  /// one kind of identifier being passed where another is expected; GetName is how this class turns
  /// one back into text.
  /// </summary>
  public readonly static uint AudioConverter = ModulePINVOKE.FilterType_AudioConverter_get();
  public readonly static uint AudioChannelMapConverter = ModulePINVOKE.FilterType_AudioChannelMapConverter_get();
  public readonly static uint AudioCompositionConverter = ModulePINVOKE.FilterType_AudioCompositionConverter_get();
  public readonly static uint AudioCompressionConverter = ModulePINVOKE.FilterType_AudioCompressionConverter_get();
  public readonly static uint AudioDspConverter = ModulePINVOKE.FilterType_AudioDspConverter_get();
  public readonly static uint AudioFadeConverter = ModulePINVOKE.FilterType_AudioFadeConverter_get();
  public readonly static uint AudioFormatConverter = ModulePINVOKE.FilterType_AudioFormatConverter_get();
  public readonly static uint AudioMixConverter = ModulePINVOKE.FilterType_AudioMixConverter_get();
  public readonly static uint AudioPitchConverter = ModulePINVOKE.FilterType_AudioPitchConverter_get();
  public readonly static uint AudioPropertiesConverter = ModulePINVOKE.FilterType_AudioPropertiesConverter_get();
  public readonly static uint AudioTrimConverter = ModulePINVOKE.FilterType_AudioTrimConverter_get();
  public readonly static uint AutoDuckConverter = ModulePINVOKE.FilterType_AutoDuckConverter_get();
  public readonly static uint SampleRateConverter = ModulePINVOKE.FilterType_SampleRateConverter_get();
  public readonly static uint AplFanInConverter = ModulePINVOKE.FilterType_AplFanInConverter_get();
  public readonly static uint DeinterleaveConverter = ModulePINVOKE.FilterType_DeinterleaveConverter_get();
  public readonly static uint DolbyAtmosConverter = ModulePINVOKE.FilterType_DolbyAtmosConverter_get();
  public readonly static uint IabConverter = ModulePINVOKE.FilterType_IabConverter_get();
  public readonly static uint IabCreator = ModulePINVOKE.FilterType_IabCreator_get();
  public readonly static uint IabRenderer = ModulePINVOKE.FilterType_IabRenderer_get();
  public readonly static uint PreviewConverter = ModulePINVOKE.FilterType_PreviewConverter_get();
  public readonly static uint MixConverter = ModulePINVOKE.FilterType_MixConverter_get();
  public readonly static uint InsertConverter = ModulePINVOKE.FilterType_InsertConverter_get();
  public readonly static uint OverlayConverter = ModulePINVOKE.FilterType_OverlayConverter_get();
  public readonly static uint FadeConverter = ModulePINVOKE.FilterType_FadeConverter_get();
  public readonly static uint CrossFadeConverter = ModulePINVOKE.FilterType_CrossFadeConverter_get();
  public readonly static uint LegacyNielsenWatermarkConverter = ModulePINVOKE.FilterType_LegacyNielsenWatermarkConverter_get();
  public readonly static uint NielsenTsWatermarkConverter = ModulePINVOKE.FilterType_NielsenTsWatermarkConverter_get();
  public readonly static uint NielsenTicWatermarkConverter = ModulePINVOKE.FilterType_NielsenTicWatermarkConverter_get();
  public readonly static uint NielsenWatermarkConverter = ModulePINVOKE.FilterType_NielsenWatermarkConverter_get();
  public readonly static uint NonPcmAes3Converter = ModulePINVOKE.FilterType_NonPcmAes3Converter_get();
  public readonly static uint KantarWatermarkConverter = ModulePINVOKE.FilterType_KantarWatermarkConverter_get();
  public readonly static uint NexGuardAudioWatermarkConverter = ModulePINVOKE.FilterType_NexGuardAudioWatermarkConverter_get();
  public readonly static uint MergeFanInConverter = ModulePINVOKE.FilterType_MergeFanInConverter_get();
  public readonly static uint LibavAudioConverter = ModulePINVOKE.FilterType_LibavAudioConverter_get();
  public readonly static uint Smpte337Converter = ModulePINVOKE.FilterType_Smpte337Converter_get();
  /// <summary>
  /// Decompressor identifiers follow. Static readonly fields are not compile-time constants, so
  /// they cannot be used as case labels in a switch. Compare them with if chains or pattern guards
  /// instead.
  /// </summary>
  public readonly static uint AudioDecompressor = ModulePINVOKE.FilterType_AudioDecompressor_get();
  public readonly static uint AacDecompressor = ModulePINVOKE.FilterType_AacDecompressor_get();
  public readonly static uint Ac3Decompressor = ModulePINVOKE.FilterType_Ac3Decompressor_get();
  public readonly static uint Ac4Decompressor = ModulePINVOKE.FilterType_Ac4Decompressor_get();
  public readonly static uint AdpcmDecompressor = ModulePINVOKE.FilterType_AdpcmDecompressor_get();
  public readonly static uint AppleImaAdpcmDecompressor = ModulePINVOKE.FilterType_AppleImaAdpcmDecompressor_get();
  public readonly static uint AppleLosslessDecompressor = ModulePINVOKE.FilterType_AppleLosslessDecompressor_get();
  public readonly static uint Ec3Decompressor = ModulePINVOKE.FilterType_Ec3Decompressor_get();
  public readonly static uint Ec3JocDecompressor = ModulePINVOKE.FilterType_Ec3JocDecompressor_get();
  public readonly static uint FraunhoferMpegHDecompressor = ModulePINVOKE.FilterType_FraunhoferMpegHDecompressor_get();
  public readonly static uint G711Decompressor = ModulePINVOKE.FilterType_G711Decompressor_get();
  public readonly static uint G726Decompressor = ModulePINVOKE.FilterType_G726Decompressor_get();
  public readonly static uint GsmDecompressor = ModulePINVOKE.FilterType_GsmDecompressor_get();
  public readonly static uint ImaAdpcmDecompressor = ModulePINVOKE.FilterType_ImaAdpcmDecompressor_get();
  public readonly static uint LegacyAc4Decompressor = ModulePINVOKE.FilterType_LegacyAc4Decompressor_get();
  public readonly static uint MainConceptMpegDecompressor = ModulePINVOKE.FilterType_MainConceptMpegDecompressor_get();
  public readonly static uint MainConceptAacDecompressor = ModulePINVOKE.FilterType_MainConceptAacDecompressor_get();
  public readonly static uint MainConceptAmrDecompressor = ModulePINVOKE.FilterType_MainConceptAmrDecompressor_get();
  public readonly static uint MediaFoundationAudioDecompressor = ModulePINVOKE.FilterType_MediaFoundationAudioDecompressor_get();
  public readonly static uint CoreAudioDecompressor = ModulePINVOKE.FilterType_CoreAudioDecompressor_get();
  public readonly static uint Mp3Decompressor = ModulePINVOKE.FilterType_Mp3Decompressor_get();
  public readonly static uint Smpte302Decompressor = ModulePINVOKE.FilterType_Smpte302Decompressor_get();
  public readonly static uint Smpte331Decompressor = ModulePINVOKE.FilterType_Smpte331Decompressor_get();
  public readonly static uint WmaDecompressor = ModulePINVOKE.FilterType_WmaDecompressor_get();
  public readonly static uint DolbyEDecompressor = ModulePINVOKE.FilterType_DolbyEDecompressor_get();
  public readonly static uint Smpte337Ac3Decompressor = ModulePINVOKE.FilterType_Smpte337Ac3Decompressor_get();
  public readonly static uint VorbisDecompressor = ModulePINVOKE.FilterType_VorbisDecompressor_get();
  public readonly static uint OpusDecompressor = ModulePINVOKE.FilterType_OpusDecompressor_get();
  public readonly static uint FlacDecompressor = ModulePINVOKE.FilterType_FlacDecompressor_get();
  public readonly static uint IabDecompressor = ModulePINVOKE.FilterType_IabDecompressor_get();
  /// <summary>
  /// Reading any one field, such as this one, triggers the initializer for every field in the
  /// class. The cost of all the native getter calls is therefore paid on the first access to any of
  /// them.
  /// </summary>
  public readonly static uint VideoAnalyzer = ModulePINVOKE.FilterType_VideoAnalyzer_get();
  public readonly static uint BlackDetectionAnalyzer = ModulePINVOKE.FilterType_BlackDetectionAnalyzer_get();
  public readonly static uint BorderDetectionAnalyzer = ModulePINVOKE.FilterType_BorderDetectionAnalyzer_get();
  public readonly static uint DolbyVisionAnalyzer = ModulePINVOKE.FilterType_DolbyVisionAnalyzer_get();
  public readonly static uint H264Analyzer = ModulePINVOKE.FilterType_H264Analyzer_get();
  public readonly static uint LightLevelAnalyzer = ModulePINVOKE.FilterType_LightLevelAnalyzer_get();
  public readonly static uint CurtainDetectionAnalyzer = ModulePINVOKE.FilterType_CurtainDetectionAnalyzer_get();
  public readonly static uint InterlacingDetectionAnalyzer = ModulePINVOKE.FilterType_InterlacingDetectionAnalyzer_get();
  public readonly static uint LetterboxDetectionAnalyzer = ModulePINVOKE.FilterType_LetterboxDetectionAnalyzer_get();
  public readonly static uint LegacyLevelGamutAnalyzer = ModulePINVOKE.FilterType_LegacyLevelGamutAnalyzer_get();
  public readonly static uint LevelGamutAnalyzer = ModulePINVOKE.FilterType_LevelGamutAnalyzer_get();
  public readonly static uint LipSyncAnalyzer = ModulePINVOKE.FilterType_LipSyncAnalyzer_get();
  public readonly static uint MacroblockDetectionAnalyzer = ModulePINVOKE.FilterType_MacroblockDetectionAnalyzer_get();
  public readonly static uint PsnrAnalyzer = ModulePINVOKE.FilterType_PsnrAnalyzer_get();
  public readonly static uint QualityIndexAnalyzer = ModulePINVOKE.FilterType_QualityIndexAnalyzer_get();
  public readonly static uint SlateDetectionAnalyzer = ModulePINVOKE.FilterType_SlateDetectionAnalyzer_get();
  public readonly static uint SsimAnalyzer = ModulePINVOKE.FilterType_SsimAnalyzer_get();
  public readonly static uint SsimWaveAnalyzer = ModulePINVOKE.FilterType_SsimWaveAnalyzer_get();
  public readonly static uint TelecineAnalyzer = ModulePINVOKE.FilterType_TelecineAnalyzer_get();
  public readonly static uint TelecineCadenceAnalyzer = ModulePINVOKE.FilterType_TelecineCadenceAnalyzer_get();
  public readonly static uint TelecineDetectionAnalyzer = ModulePINVOKE.FilterType_TelecineDetectionAnalyzer_get();
  public readonly static uint ColorLevelsAnalyzer = ModulePINVOKE.FilterType_ColorLevelsAnalyzer_get();
  public readonly static uint SceneChangeAnalyzer = ModulePINVOKE.FilterType_SceneChangeAnalyzer_get();
  public readonly static uint VideoHistogramAnalyzer = ModulePINVOKE.FilterType_VideoHistogramAnalyzer_get();
  public readonly static uint VmafAnalyzer = ModulePINVOKE.FilterType_VmafAnalyzer_get();
  /// <summary>
  /// Video compressor identifiers begin here. These are uint while GetType takes an int index, so
  /// passing an identifier to GetType by mistake needs an explicit cast and stands out in review.
  /// </summary>
  public readonly static uint VideoCompressor = ModulePINVOKE.FilterType_VideoCompressor_get();
  public readonly static uint AppleProResCompressor = ModulePINVOKE.FilterType_AppleProResCompressor_get();
  public readonly static uint ProResCompressor = ModulePINVOKE.FilterType_ProResCompressor_get();
  public readonly static uint Ffv1Compressor = ModulePINVOKE.FilterType_Ffv1Compressor_get();
  public readonly static uint FraunhoferH266Compressor = ModulePINVOKE.FilterType_FraunhoferH266Compressor_get();
  public readonly static uint FraunhoferJpegXsCompressor = ModulePINVOKE.FilterType_FraunhoferJpegXsCompressor_get();
  public readonly static uint HapCompressor = ModulePINVOKE.FilterType_HapCompressor_get();
  public readonly static uint SvtAv1Compressor = ModulePINVOKE.FilterType_SvtAv1Compressor_get();
  public readonly static uint CanopusCompressor = ModulePINVOKE.FilterType_CanopusCompressor_get();
  public readonly static uint AvidDNxHDCompressor = ModulePINVOKE.FilterType_AvidDNxHDCompressor_get();
  public readonly static uint NvidiaCompressor = ModulePINVOKE.FilterType_NvidiaCompressor_get();
  public readonly static uint AjaH265Compressor = ModulePINVOKE.FilterType_AjaH265Compressor_get();
  public readonly static uint NabletH264Compressor = ModulePINVOKE.FilterType_NabletH264Compressor_get();
  public readonly static uint AmfH264Compressor = ModulePINVOKE.FilterType_AmfH264Compressor_get();
  public readonly static uint H264Compressor = ModulePINVOKE.FilterType_H264Compressor_get();
  public readonly static uint QuickSyncH264Compressor = ModulePINVOKE.FilterType_QuickSyncH264Compressor_get();
  public readonly static uint CineFormCompressor = ModulePINVOKE.FilterType_CineFormCompressor_get();
  public readonly static uint H264FanOutCompressor = ModulePINVOKE.FilterType_H264FanOutCompressor_get();
  public readonly static uint H262Compressor = ModulePINVOKE.FilterType_H262Compressor_get();
  public readonly static uint H265Compressor = ModulePINVOKE.FilterType_H265Compressor_get();
  public readonly static uint PerseusPlusCompressor = ModulePINVOKE.FilterType_PerseusPlusCompressor_get();
  public readonly static uint ComprimatoJpeg2000Compressor = ModulePINVOKE.FilterType_ComprimatoJpeg2000Compressor_get();
  public readonly static uint LegacyMainConceptH264Compressor = ModulePINVOKE.FilterType_LegacyMainConceptH264Compressor_get();
  public readonly static uint MainConceptDvCompressor = ModulePINVOKE.FilterType_MainConceptDvCompressor_get();
  public readonly static uint MainConceptH264Compressor = ModulePINVOKE.FilterType_MainConceptH264Compressor_get();
  public readonly static uint MainConceptMpeg2Compressor = ModulePINVOKE.FilterType_MainConceptMpeg2Compressor_get();
  public readonly static uint WmvCompressor = ModulePINVOKE.FilterType_WmvCompressor_get();
  public readonly static uint PngCompressor = ModulePINVOKE.FilterType_PngCompressor_get();
  public readonly static uint GifCompressor = ModulePINVOKE.FilterType_GifCompressor_get();
  public readonly static uint VpxCompressor = ModulePINVOKE.FilterType_VpxCompressor_get();
  public readonly static uint JpegCompressor = ModulePINVOKE.FilterType_JpegCompressor_get();
  public readonly static uint VideoToolboxCompressor = ModulePINVOKE.FilterType_VideoToolboxCompressor_get();
  public readonly static uint AnimationCompressor = ModulePINVOKE.FilterType_AnimationCompressor_get();
  public readonly static uint McwH264Compressor = ModulePINVOKE.FilterType_McwH264Compressor_get();
  public readonly static uint McwH265Compressor = ModulePINVOKE.FilterType_McwH265Compressor_get();
  public readonly static uint MediaFoundationH264Compressor = ModulePINVOKE.FilterType_MediaFoundationH264Compressor_get();
  public readonly static uint Mpeg2Recompressor = ModulePINVOKE.FilterType_Mpeg2Recompressor_get();
  public readonly static uint SpeedHqCompressor = ModulePINVOKE.FilterType_SpeedHqCompressor_get();
  public readonly static uint XPressionCompressor = ModulePINVOKE.FilterType_XPressionCompressor_get();
  /// <summary>
  /// Video converter identifiers follow. No initializer reads another field, so reordering or
  /// inserting lines changes only the order of the native getter calls, never any value.
  /// </summary>
  public readonly static uint VideoConverter = ModulePINVOKE.FilterType_VideoConverter_get();
  public readonly static uint AlphaKeyConverter = ModulePINVOKE.FilterType_AlphaKeyConverter_get();
  public readonly static uint CombineConverter = ModulePINVOKE.FilterType_CombineConverter_get();
  public readonly static uint DolbyVisionPreprocessor = ModulePINVOKE.FilterType_DolbyVisionPreprocessor_get();
  public readonly static uint DolbyVisionPostprocessor = ModulePINVOKE.FilterType_DolbyVisionPostprocessor_get();
  public readonly static uint GamutLevelConverter = ModulePINVOKE.FilterType_GamutLevelConverter_get();
  public readonly static uint OpenCLFormatConverter = ModulePINVOKE.FilterType_OpenCLFormatConverter_get();
  public readonly static uint ResizeConverter = ModulePINVOKE.FilterType_ResizeConverter_get();
  public readonly static uint NvidiaSuperResConverter = ModulePINVOKE.FilterType_NvidiaSuperResConverter_get();
  public readonly static uint VplConverter = ModulePINVOKE.FilterType_VplConverter_get();
  public readonly static uint HalideVplConverter = ModulePINVOKE.FilterType_HalideVplConverter_get();
  public readonly static uint VideoFormatConverter = ModulePINVOKE.FilterType_VideoFormatConverter_get();
  public readonly static uint LegacyVideoFormatConverter = ModulePINVOKE.FilterType_LegacyVideoFormatConverter_get();
  public readonly static uint TachyonDarkEnergyConverter = ModulePINVOKE.FilterType_TachyonDarkEnergyConverter_get();
  public readonly static uint TeletraxWatermarkConverter = ModulePINVOKE.FilterType_TeletraxWatermarkConverter_get();
  public readonly static uint ThumbnailConverter = ModulePINVOKE.FilterType_ThumbnailConverter_get();
  public readonly static uint LegacyNexGuardVideoWatermarkConverter = ModulePINVOKE.FilterType_LegacyNexGuardVideoWatermarkConverter_get();
  public readonly static uint NexGuardVideoWatermarkConverter = ModulePINVOKE.FilterType_NexGuardVideoWatermarkConverter_get();
  public readonly static uint LegacyColorfrontColorSpaceConverter = ModulePINVOKE.FilterType_LegacyColorfrontColorSpaceConverter_get();
  public readonly static uint ColorSpaceConverter = ModulePINVOKE.FilterType_ColorSpaceConverter_get();
  public readonly static uint HalideDeinterlacerConverter = ModulePINVOKE.FilterType_HalideDeinterlacerConverter_get();
  public readonly static uint DeinterlacerConverter = ModulePINVOKE.FilterType_DeinterlacerConverter_get();
  public readonly static uint FrameRateConverter = ModulePINVOKE.FilterType_FrameRateConverter_get();
  public readonly static uint FrameFormerConverter = ModulePINVOKE.FilterType_FrameFormerConverter_get();
  public readonly static uint VideoOverlayConverter = ModulePINVOKE.FilterType_VideoOverlayConverter_get();
  public readonly static uint VideoPropertiesConverter = ModulePINVOKE.FilterType_VideoPropertiesConverter_get();
  public readonly static uint ColorfrontColorSpaceConverter = ModulePINVOKE.FilterType_ColorfrontColorSpaceConverter_get();
  public readonly static uint LibavVideoConverter = ModulePINVOKE.FilterType_LibavVideoConverter_get();
  public readonly static uint PictureCorrectionConverter = ModulePINVOKE.FilterType_PictureCorrectionConverter_get();
  public readonly static uint VideoCompositionConverter = ModulePINVOKE.FilterType_VideoCompositionConverter_get();
  public readonly static uint VideoScopeConverter = ModulePINVOKE.FilterType_VideoScopeConverter_get();
  /// <summary>
  /// Video decompressor identifiers. Like the rest, they are public fields rather than properties,
  /// so each read returns the stored value with no native call per access.
  /// </summary>
  public readonly static uint VideoDecompressor = ModulePINVOKE.FilterType_VideoDecompressor_get();
  public readonly static uint AnimationDecompressor = ModulePINVOKE.FilterType_AnimationDecompressor_get();
  public readonly static uint AppleProResDecompressor = ModulePINVOKE.FilterType_AppleProResDecompressor_get();
  public readonly static uint AppleProResRawDecompressor = ModulePINVOKE.FilterType_AppleProResRawDecompressor_get();
  public readonly static uint AvidDNxHDDecompressor = ModulePINVOKE.FilterType_AvidDNxHDDecompressor_get();
  public readonly static uint AvidMeridienUIDecompressor = ModulePINVOKE.FilterType_AvidMeridienUIDecompressor_get();
  public readonly static uint ArriRawDecompressor = ModulePINVOKE.FilterType_ArriRawDecompressor_get();
  public readonly static uint CanopusDecompressor = ModulePINVOKE.FilterType_CanopusDecompressor_get();
  public readonly static uint CineFormDecompressor = ModulePINVOKE.FilterType_CineFormDecompressor_get();
  public readonly static uint Ffv1Decompressor = ModulePINVOKE.FilterType_Ffv1Decompressor_get();
  public readonly static uint FraunhoferH266Decompressor = ModulePINVOKE.FilterType_FraunhoferH266Decompressor_get();
  public readonly static uint FraunhoferJpegXsDecompressor = ModulePINVOKE.FilterType_FraunhoferJpegXsDecompressor_get();
  public readonly static uint HapDecompressor = ModulePINVOKE.FilterType_HapDecompressor_get();
  public readonly static uint Dav1dDecompressor = ModulePINVOKE.FilterType_Dav1dDecompressor_get();
  public readonly static uint QuickSyncDecompressor = ModulePINVOKE.FilterType_QuickSyncDecompressor_get();
  public readonly static uint MainConceptDvDecompressor = ModulePINVOKE.FilterType_MainConceptDvDecompressor_get();
  public readonly static uint MainConceptH264Decompressor = ModulePINVOKE.FilterType_MainConceptH264Decompressor_get();
  public readonly static uint MainConceptH265Decompressor = ModulePINVOKE.FilterType_MainConceptH265Decompressor_get();
  public readonly static uint MainConceptMpeg2Decompressor = ModulePINVOKE.FilterType_MainConceptMpeg2Decompressor_get();
  public readonly static uint MatroxM705Decompressor = ModulePINVOKE.FilterType_MatroxM705Decompressor_get();
  public readonly static uint SonyMpeg4StPDecompressor = ModulePINVOKE.FilterType_SonyMpeg4StPDecompressor_get();
  public readonly static uint SonyRawDecompressor = ModulePINVOKE.FilterType_SonyRawDecompressor_get();
  public readonly static uint DvcSDDecompressor = ModulePINVOKE.FilterType_DvcSDDecompressor_get();
  public readonly static uint DvcProHDDecompressor = ModulePINVOKE.FilterType_DvcProHDDecompressor_get();
  public readonly static uint DpxDecompressor = ModulePINVOKE.FilterType_DpxDecompressor_get();
  public readonly static uint JpegDecompressor = ModulePINVOKE.FilterType_JpegDecompressor_get();
  public readonly static uint ComprimatoJpeg2000Decompressor = ModulePINVOKE.FilterType_ComprimatoJpeg2000Decompressor_get();
  public readonly static uint MediaFoundationVideoDecompressor = ModulePINVOKE.FilterType_MediaFoundationVideoDecompressor_get();
  public readonly static uint MainConceptMpeg4Part2Decompressor = ModulePINVOKE.FilterType_MainConceptMpeg4Part2Decompressor_get();
  public readonly static uint NvidiaDecompressor = ModulePINVOKE.FilterType_NvidiaDecompressor_get();
  public readonly static uint SpeedHqDecompressor = ModulePINVOKE.FilterType_SpeedHqDecompressor_get();
  public readonly static uint VideoToolboxDecompressor = ModulePINVOKE.FilterType_VideoToolboxDecompressor_get();
  public readonly static uint PngDecompressor = ModulePINVOKE.FilterType_PngDecompressor_get();
  public readonly static uint VpxDecompressor = ModulePINVOKE.FilterType_VpxDecompressor_get();
  public readonly static uint WmvDecompressor = ModulePINVOKE.FilterType_WmvDecompressor_get();
  public readonly static uint XPressionDecompressor = ModulePINVOKE.FilterType_XPressionDecompressor_get();
  /// <summary>
  /// Subtitle and caption converter identifiers start here and run to the end of this group.
  /// </summary>
  public readonly static uint SubtitleConverter = ModulePINVOKE.FilterType_SubtitleConverter_get();
  public readonly static uint SubtitleFanInConverter = ModulePINVOKE.FilterType_SubtitleFanInConverter_get();
  public readonly static uint AribCaptionBitmapConverter = ModulePINVOKE.FilterType_AribCaptionBitmapConverter_get();
  public readonly static uint CiemConverter = ModulePINVOKE.FilterType_CiemConverter_get();
  public readonly static uint CaptionBitmapConverter = ModulePINVOKE.FilterType_CaptionBitmapConverter_get();
  public readonly static uint CaptionFanInConverter = ModulePINVOKE.FilterType_CaptionFanInConverter_get();
  public readonly static uint C890BitmapConverter = ModulePINVOKE.FilterType_C890BitmapConverter_get();
  public readonly static uint DvbSubtitleBitmapConverter = ModulePINVOKE.FilterType_DvbSubtitleBitmapConverter_get();
  public readonly static uint DcpSubtitleBitmapConverter = ModulePINVOKE.FilterType_DcpSubtitleBitmapConverter_get();
  public readonly static uint LambdaBitmapConverter = ModulePINVOKE.FilterType_LambdaBitmapConverter_get();
  public readonly static uint CaptionVttConverter = ModulePINVOKE.FilterType_CaptionVttConverter_get();
  public readonly static uint PacBitmapConverter = ModulePINVOKE.FilterType_PacBitmapConverter_get();
  public readonly static uint SrtBitmapConverter = ModulePINVOKE.FilterType_SrtBitmapConverter_get();
  public readonly static uint SubtitleStyleConverter = ModulePINVOKE.FilterType_SubtitleStyleConverter_get();
  public readonly static uint SubtitlePropertiesConverter = ModulePINVOKE.FilterType_SubtitlePropertiesConverter_get();
  public readonly static uint SsfBitmapConverter = ModulePINVOKE.FilterType_SsfBitmapConverter_get();
  public readonly static uint StlBitmapConverter = ModulePINVOKE.FilterType_StlBitmapConverter_get();
  public readonly static uint SttLiveCaptionConverter = ModulePINVOKE.FilterType_SttLiveCaptionConverter_get();
  public readonly static uint TeletextBitmapConverter = ModulePINVOKE.FilterType_TeletextBitmapConverter_get();
  public readonly static uint TimedTextBitmapConverter = ModulePINVOKE.FilterType_TimedTextBitmapConverter_get();
  public readonly static uint TeletextFanInConverter = ModulePINVOKE.FilterType_TeletextFanInConverter_get();
  public readonly static uint TtmlBitmapConverter = ModulePINVOKE.FilterType_TtmlBitmapConverter_get();
  public readonly static uint VttBitmapConverter = ModulePINVOKE.FilterType_VttBitmapConverter_get();
  /// <summary>
  /// Caption, teletext and service analyzer identifiers. Analyzer fields are spread over several
  /// groups in this list, so finding every analyzer means scanning by name suffix, not by position.
  /// </summary>
  public readonly static uint CaptionAnalyzer = ModulePINVOKE.FilterType_CaptionAnalyzer_get();
  public readonly static uint CiemAnalyzer = ModulePINVOKE.FilterType_CiemAnalyzer_get();
  public readonly static uint TeletextAnalyzer = ModulePINVOKE.FilterType_TeletextAnalyzer_get();
  public readonly static uint SccAnalyzer = ModulePINVOKE.FilterType_SccAnalyzer_get();
  public readonly static uint ServiceAnalyzer = ModulePINVOKE.FilterType_ServiceAnalyzer_get();
  /// <summary>
  /// Metadata, media and cross-kind converter identifiers begin here. Their names join two kinds,
  /// such as caption and subtitle or bitmap and video.
  /// </summary>
  public readonly static uint MetadataConverter = ModulePINVOKE.FilterType_MetadataConverter_get();
  public readonly static uint MplConverter = ModulePINVOKE.FilterType_MplConverter_get();
  public readonly static uint MediaConverter = ModulePINVOKE.FilterType_MediaConverter_get();
  public readonly static uint CaptionSubtitleConverter = ModulePINVOKE.FilterType_CaptionSubtitleConverter_get();
  public readonly static uint SubtitleCaptionConverter = ModulePINVOKE.FilterType_SubtitleCaptionConverter_get();
  public readonly static uint BitmapVideoConverter = ModulePINVOKE.FilterType_BitmapVideoConverter_get();
  public readonly static uint TimeCodeBitmapConverter = ModulePINVOKE.FilterType_TimeCodeBitmapConverter_get();
  public readonly static uint BitmapOverlayConverter = ModulePINVOKE.FilterType_BitmapOverlayConverter_get();
  public readonly static uint SttConverter = ModulePINVOKE.FilterType_SttConverter_get();
  public readonly static uint MetadataMergeConverter = ModulePINVOKE.FilterType_MetadataMergeConverter_get();
  public readonly static uint MetadataBitmapConverter = ModulePINVOKE.FilterType_MetadataBitmapConverter_get();
  /// <summary>
  /// The last field, so its native getter is the final call the type's static initializer makes. A
  /// getter added after it would run later still.
  /// </summary>
  public readonly static uint SubtitleAttacher = ModulePINVOKE.FilterType_SubtitleAttacher_get();

}

}
