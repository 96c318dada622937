/*
 * Exposes a set of uint format codes and two lookups over them, all served by the native library
 * through ModulePINVOKE. Each code is a static readonly field whose value is fetched from native
 * code once, when the type is first initialized, so the numbers are not known at compile time.
 * GetName and GetCanonicalFormat take such a code and return whatever the native side computes,
 * rethrowing any pending native exception. The class can also be instantiated as an owned native
 * object with the same handle and disposal scheme as the other wrappers, but its remaining public
 * members are static.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class PropertiesExtensionType : IDisposable {
  /// <summary>
  /// Native pointer of an instance; it becomes a zero handle once disposed, so a repeated Dispose
  /// does nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for wrappers that must delete their native object; it is cleared before the delete
  /// call, so the delete cannot run twice.
  /// </summary>
  protected bool swigCMemOwn;

  public PropertiesExtensionType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, otherwise the wrapper's own HandleRef, which keeps the wrapper
  /// reachable for the duration of a native call.
  /// </summary>
  public static HandleRef getCPtr(PropertiesExtensionType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization; it takes the
  /// same release path with disposing false.
  /// </summary>
  ~PropertiesExtensionType() {
    Dispose(false);
  }

  public void Dispose() {
    // Suppressing finalization after the release skips the finalizer, which would otherwise find
    // the zero handle and do nothing.
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locks on the instance, so a Dispose racing the finalizer or another thread cannot delete the
    // native object twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Reached only while the ownership flag is true, so wrappers built with cMemoryOwn false
          // never free memory they merely reference.
          ModulePINVOKE.delete_PropertiesExtensionType(swigCPtr);
        }
        // Cleared for owning and non-owning wrappers alike, so no disposed wrapper still refers to
        // native memory.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// These initializers run in declaration order, one native call each, the first time the type is
  /// initialized. If any call fails, the exception surfaces as a TypeInitializationException and
  /// the type stays unusable for the rest of the process.
  /// </summary>
  public static readonly uint Ac3 = ModulePINVOKE.PropertiesExtensionType_Ac3_get();
  public static readonly uint Ac4 = ModulePINVOKE.PropertiesExtensionType_Ac4_get();
  public static readonly uint Adm = ModulePINVOKE.PropertiesExtensionType_Adm_get();
  public static readonly uint Asf = ModulePINVOKE.PropertiesExtensionType_Asf_get();
  public static readonly uint Atmos = ModulePINVOKE.PropertiesExtensionType_Atmos_get();
  public static readonly uint AudioChannelCoding = ModulePINVOKE.PropertiesExtensionType_AudioChannelCoding_get();
  public static readonly uint AudioTimeCode = ModulePINVOKE.PropertiesExtensionType_AudioTimeCode_get();
  public static readonly uint Av1 = ModulePINVOKE.PropertiesExtensionType_Av1_get();
  public static readonly uint ArriRaw = ModulePINVOKE.PropertiesExtensionType_ArriRaw_get();
  public static readonly uint BitmapSubtitle = ModulePINVOKE.PropertiesExtensionType_BitmapSubtitle_get();
  public static readonly uint Bwf = ModulePINVOKE.PropertiesExtensionType_Bwf_get();
  public static readonly uint Caption = ModulePINVOKE.PropertiesExtensionType_Caption_get();
  public static readonly uint Canopus = ModulePINVOKE.PropertiesExtensionType_Canopus_get();
  public static readonly uint Color = ModulePINVOKE.PropertiesExtensionType_Color_get();
  public static readonly uint DashEventStream = ModulePINVOKE.PropertiesExtensionType_DashEventStream_get();
  public static readonly uint DecoderBuffer = ModulePINVOKE.PropertiesExtensionType_DecoderBuffer_get();
  public static readonly uint Dif = ModulePINVOKE.PropertiesExtensionType_Dif_get();
  public static readonly uint DolbyAudio = ModulePINVOKE.PropertiesExtensionType_DolbyAudio_get();
  public static readonly uint DolbyE = ModulePINVOKE.PropertiesExtensionType_DolbyE_get();
  public static readonly uint DolbyVision = ModulePINVOKE.PropertiesExtensionType_DolbyVision_get();
  public static readonly uint DolbyVisionStream = ModulePINVOKE.PropertiesExtensionType_DolbyVisionStream_get();
  public static readonly uint DtsHd = ModulePINVOKE.PropertiesExtensionType_DtsHd_get();
  public static readonly uint DtsUhd = ModulePINVOKE.PropertiesExtensionType_DtsUhd_get();
  public static readonly uint DvbAdaptationField = ModulePINVOKE.PropertiesExtensionType_DvbAdaptationField_get();
  public static readonly uint DvbSubtitle = ModulePINVOKE.PropertiesExtensionType_DvbSubtitle_get();
  public static readonly uint DvbTeletext = ModulePINVOKE.PropertiesExtensionType_DvbTeletext_get();
  public static readonly uint DvbVbiData = ModulePINVOKE.PropertiesExtensionType_DvbVbiData_get();
  public static readonly uint Ebp = ModulePINVOKE.PropertiesExtensionType_Ebp_get();
  public static readonly uint Ec3 = ModulePINVOKE.PropertiesExtensionType_Ec3_get();
  public static readonly uint ElementaryWriter = ModulePINVOKE.PropertiesExtensionType_ElementaryWriter_get();
  public static readonly uint EncoderSettings = ModulePINVOKE.PropertiesExtensionType_EncoderSettings_get();
  public static readonly uint Etv = ModulePINVOKE.PropertiesExtensionType_Etv_get();
  public static readonly uint Ffv1 = ModulePINVOKE.PropertiesExtensionType_Ffv1_get();
  public static readonly uint GraphicsContext = ModulePINVOKE.PropertiesExtensionType_GraphicsContext_get();
  public static readonly uint Hdr = ModulePINVOKE.PropertiesExtensionType_Hdr_get();
  public static readonly uint Hdr10Plus = ModulePINVOKE.PropertiesExtensionType_Hdr10Plus_get();
  public static readonly uint Hls = ModulePINVOKE.PropertiesExtensionType_Hls_get();
  public static readonly uint Iab = ModulePINVOKE.PropertiesExtensionType_Iab_get();
  public static readonly uint Icc = ModulePINVOKE.PropertiesExtensionType_Icc_get();
  /// <summary>
  /// Because these codes are static readonly rather than const, they cannot be used as switch case
  /// labels or attribute arguments; compare them with == instead.
  /// </summary>
  public static readonly uint Id3 = ModulePINVOKE.PropertiesExtensionType_Id3_get();
  public static readonly uint MediaAnnotation = ModulePINVOKE.PropertiesExtensionType_MediaAnnotation_get();
  public static readonly uint Jpeg2000 = ModulePINVOKE.PropertiesExtensionType_Jpeg2000_get();
  public static readonly uint JpegXs = ModulePINVOKE.PropertiesExtensionType_JpegXs_get();
  public static readonly uint MpegAudio = ModulePINVOKE.PropertiesExtensionType_MpegAudio_get();
  public static readonly uint Mpeg2Adts = ModulePINVOKE.PropertiesExtensionType_Mpeg2Adts_get();
  public static readonly uint Mpeg4Audio = ModulePINVOKE.PropertiesExtensionType_Mpeg4Audio_get();
  public static readonly uint Mpeg4Alac = ModulePINVOKE.PropertiesExtensionType_Mpeg4Alac_get();
  public static readonly uint MpegHAudio = ModulePINVOKE.PropertiesExtensionType_MpegHAudio_get();
  public static readonly uint MpegVideo = ModulePINVOKE.PropertiesExtensionType_MpegVideo_get();
  public static readonly uint Mpeg1Video = ModulePINVOKE.PropertiesExtensionType_Mpeg1Video_get();
  public static readonly uint Mpeg2Language = ModulePINVOKE.PropertiesExtensionType_Mpeg2Language_get();
  public static readonly uint Mpeg1SystemStream = ModulePINVOKE.PropertiesExtensionType_Mpeg1SystemStream_get();
  public static readonly uint Mpeg2ProgramStream = ModulePINVOKE.PropertiesExtensionType_Mpeg2ProgramStream_get();
  public static readonly uint Mpeg2Video = ModulePINVOKE.PropertiesExtensionType_Mpeg2Video_get();
  public static readonly uint Mpeg4Video = ModulePINVOKE.PropertiesExtensionType_Mpeg4Video_get();
  public static readonly uint Mpeg4AppleAperture = ModulePINVOKE.PropertiesExtensionType_Mpeg4AppleAperture_get();
  public static readonly uint Mpeg4Avc = ModulePINVOKE.PropertiesExtensionType_Mpeg4Avc_get();
  public static readonly uint Mpeg4AvcMdpm = ModulePINVOKE.PropertiesExtensionType_Mpeg4AvcMdpm_get();
  public static readonly uint Mpeg4Container = ModulePINVOKE.PropertiesExtensionType_Mpeg4Container_get();
  public static readonly uint MpegHevc = ModulePINVOKE.PropertiesExtensionType_MpegHevc_get();
  public static readonly uint Mpeg4Vvc = ModulePINVOKE.PropertiesExtensionType_Mpeg4Vvc_get();
  public static readonly uint Mpeg4SampleDescription = ModulePINVOKE.PropertiesExtensionType_Mpeg4SampleDescription_get();
  public static readonly uint Mpeg4TimedText = ModulePINVOKE.PropertiesExtensionType_Mpeg4TimedText_get();
  public static readonly uint Mxf = ModulePINVOKE.PropertiesExtensionType_Mxf_get();
  public static readonly uint MxfContainer = ModulePINVOKE.PropertiesExtensionType_MxfContainer_get();
  public static readonly uint AppleProResRaw = ModulePINVOKE.PropertiesExtensionType_AppleProResRaw_get();
  public static readonly uint SonyRaw = ModulePINVOKE.PropertiesExtensionType_SonyRaw_get();
  public static readonly uint SonyNonRealTime = ModulePINVOKE.PropertiesExtensionType_SonyNonRealTime_get();
  public static readonly uint Stl = ModulePINVOKE.PropertiesExtensionType_Stl_get();
  public static readonly uint Svg = ModulePINVOKE.PropertiesExtensionType_Svg_get();
  public static readonly uint Thumbnail = ModulePINVOKE.PropertiesExtensionType_Thumbnail_get();
  public static readonly uint Ttml = ModulePINVOKE.PropertiesExtensionType_Ttml_get();
  public static readonly uint VbiDecompressor = ModulePINVOKE.PropertiesExtensionType_VbiDecompressor_get();
  public static readonly uint VorbisDecoder = ModulePINVOKE.PropertiesExtensionType_VorbisDecoder_get();
  public static readonly uint Vtt = ModulePINVOKE.PropertiesExtensionType_Vtt_get();
  public static readonly uint WaveInfo = ModulePINVOKE.PropertiesExtensionType_WaveInfo_get();
  public static readonly uint WhiteBalance = ModulePINVOKE.PropertiesExtensionType_WhiteBalance_get();
  public static readonly uint XPression = ModulePINVOKE.PropertiesExtensionType_XPression_get();
  /// <summary>
  /// Read from native code like every other code; no managed member here substitutes it for
  /// unrecognized input.
  /// </summary>
  public static readonly uint Unknown = ModulePINVOKE.PropertiesExtensionType_Unknown_get();

  /// <summary>
  /// Codes are plain uint rather than an enum, so any uint can be passed here and the managed side
  /// does no range check.
  /// </summary>
  public static string GetName(uint format) {
    string ret = ModulePINVOKE.PropertiesExtensionType_GetName(format);
    // An exception left pending by the native call is rethrown here, before ret is returned, so a
    // caller never receives the result of a failed call.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps one uint code to another uint purely in native code; the managed wrapper adds only the
  /// pending-exception check.
  /// </summary>
  public static uint GetCanonicalFormat(uint format) {
    uint ret = ModulePINVOKE.PropertiesExtensionType_GetCanonicalFormat(format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native instance that this wrapper owns. The pending check runs after the
  /// chained constructor has built the wrapper, so on failure the finalizer still runs Dispose and
  /// releases the allocation.
  /// </summary>
  public PropertiesExtensionType() : this(ModulePINVOKE.new_PropertiesExtensionType(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
