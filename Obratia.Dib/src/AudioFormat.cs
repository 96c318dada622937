/*
 * Exposes audio format codes and lookups between them, all taken from native code through
 * ModulePINVOKE. The codes are uint values, read once into static readonly fields when the type
 * initializes. The static methods take such a code and return a name, another code or a match
 * result computed natively. Each native call is followed by a ModulePINVOKE.SWIGPendingException
 * check, so a native error becomes a managed exception. The instance side is a disposable native
 * handle with the same ownership rule as the channel wrappers: only an owning instance deletes its
 * native object, and only once.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Instances expose no properties of their own, and the constants and lookup methods are static, so
/// none of them needs an instance.
/// </summary>
public class AudioFormat : IDisposable {
  /// <summary>
  /// Native pointer. HandleRef keeps this wrapper reachable for the duration of each P/Invoke call
  /// that receives it, so the finalizer cannot run mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared on the first disposal.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without allocating; pass cMemoryOwn true only when nothing else will
  /// delete it.
  /// </summary>
  public AudioFormat(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to hand to native calls; a null wrapper yields a zero handle rather than
  /// throwing.
  /// </summary>
  public static HandleRef getCPtr(AudioFormat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path. It passes false, but Dispose(bool) ignores that value and deletes an owned
  /// object either way.
  /// </summary>
  ~AudioFormat() {
    Dispose(false);
  }

  /// <summary>
  /// Explicit release; suppressing finalization afterwards stops the finalizer from repeating the
  /// cleanup.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on the instance so concurrent disposals run one at a time. A zero handle means the
  /// object is already released, which turns later calls into no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so ownership is gone once deletion starts.
          swigCMemOwn = false;
          ModulePINVOKE.delete_AudioFormat(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
        // wrapper also stops pointing at it.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each code is fetched by its own native getter rather than written as a literal, so these are
  /// readonly fields, not constants. They cannot serve as switch case constants or attribute
  /// arguments and are compared with == instead. The type initializer assigns them in textual
  /// order, at the latest when one of them is first read.
  /// </summary>
  public static readonly uint AAC = ModulePINVOKE.AudioFormat_AAC_get();
  public static readonly uint AC3 = ModulePINVOKE.AudioFormat_AC3_get();
  public static readonly uint AC4 = ModulePINVOKE.AudioFormat_AC4_get();
  public static readonly uint ADPCM = ModulePINVOKE.AudioFormat_ADPCM_get();
  public static readonly uint ADTS = ModulePINVOKE.AudioFormat_ADTS_get();
  public static readonly uint AES3 = ModulePINVOKE.AudioFormat_AES3_get();
  public static readonly uint aLaw = ModulePINVOKE.AudioFormat_aLaw_get();
  public static readonly uint AMRNarrowBand = ModulePINVOKE.AudioFormat_AMRNarrowBand_get();
  public static readonly uint AMRWideBand = ModulePINVOKE.AudioFormat_AMRWideBand_get();
  public static readonly uint AppleDRM = ModulePINVOKE.AudioFormat_AppleDRM_get();
  public static readonly uint AppleLossless = ModulePINVOKE.AudioFormat_AppleLossless_get();
  public static readonly uint APAC = ModulePINVOKE.AudioFormat_APAC_get();
  public static readonly uint ATRAC3 = ModulePINVOKE.AudioFormat_ATRAC3_get();
  public static readonly uint ATTBellLabsPAAC = ModulePINVOKE.AudioFormat_ATTBellLabsPAAC_get();
  public static readonly uint BlurayLPCM = ModulePINVOKE.AudioFormat_BlurayLPCM_get();
  public static readonly uint DAUDPCM = ModulePINVOKE.AudioFormat_DAUDPCM_get();
  public static readonly uint DPCM = ModulePINVOKE.AudioFormat_DPCM_get();
  public static readonly uint DolbyE = ModulePINVOKE.AudioFormat_DolbyE_get();
  public static readonly uint DRM = ModulePINVOKE.AudioFormat_DRM_get();
  public static readonly uint DTS = ModulePINVOKE.AudioFormat_DTS_get();
  public static readonly uint DTSCore = ModulePINVOKE.AudioFormat_DTSCore_get();
  public static readonly uint DTSHD = ModulePINVOKE.AudioFormat_DTSHD_get();
  public static readonly uint DTSLBR = ModulePINVOKE.AudioFormat_DTSLBR_get();
  public static readonly uint DTSLossless = ModulePINVOKE.AudioFormat_DTSLossless_get();
  public static readonly uint DTSUHD = ModulePINVOKE.AudioFormat_DTSUHD_get();
  public static readonly uint DTSX = ModulePINVOKE.AudioFormat_DTSX_get();
  public static readonly uint DTSY = ModulePINVOKE.AudioFormat_DTSY_get();
  public static readonly uint DV = ModulePINVOKE.AudioFormat_DV_get();
  public static readonly uint DVDAudioPCM = ModulePINVOKE.AudioFormat_DVDAudioPCM_get();
  public static readonly uint EC3 = ModulePINVOKE.AudioFormat_EC3_get();
  public static readonly uint FlashADPCM = ModulePINVOKE.AudioFormat_FlashADPCM_get();
  public static readonly uint FixedFloat32 = ModulePINVOKE.AudioFormat_FixedFloat32_get();
  public static readonly uint Float32B = ModulePINVOKE.AudioFormat_Float32B_get();
  public static readonly uint Float32L = ModulePINVOKE.AudioFormat_Float32L_get();
  public static readonly uint Float64B = ModulePINVOKE.AudioFormat_Float64B_get();
  public static readonly uint Float64L = ModulePINVOKE.AudioFormat_Float64L_get();
  public static readonly uint FourXTech = ModulePINVOKE.AudioFormat_FourXTech_get();
  public static readonly uint FLAC = ModulePINVOKE.AudioFormat_FLAC_get();
  public static readonly uint GoogleILBC = ModulePINVOKE.AudioFormat_GoogleILBC_get();
  public static readonly uint GSM = ModulePINVOKE.AudioFormat_GSM_get();
  public static readonly uint IAB = ModulePINVOKE.AudioFormat_IAB_get();
  public static readonly uint IMC = ModulePINVOKE.AudioFormat_IMC_get();
  public static readonly uint Indeo = ModulePINVOKE.AudioFormat_Indeo_get();
  public static readonly uint Int8 = ModulePINVOKE.AudioFormat_Int8_get();
  public static readonly uint Int16B = ModulePINVOKE.AudioFormat_Int16B_get();
  public static readonly uint Int16L = ModulePINVOKE.AudioFormat_Int16L_get();
  public static readonly uint Int20B = ModulePINVOKE.AudioFormat_Int20B_get();
  public static readonly uint Int20L = ModulePINVOKE.AudioFormat_Int20L_get();
  public static readonly uint Int24B = ModulePINVOKE.AudioFormat_Int24B_get();
  public static readonly uint Int24L = ModulePINVOKE.AudioFormat_Int24L_get();
  public static readonly uint Int32B = ModulePINVOKE.AudioFormat_Int32B_get();
  public static readonly uint Int32L = ModulePINVOKE.AudioFormat_Int32L_get();
  public static readonly uint IntelMusicCoder = ModulePINVOKE.AudioFormat_IntelMusicCoder_get();
  public static readonly uint LOAS = ModulePINVOKE.AudioFormat_LOAS_get();
  public static readonly uint LosslessTrueAudio = ModulePINVOKE.AudioFormat_LosslessTrueAudio_get();
  public static readonly uint LPCM = ModulePINVOKE.AudioFormat_LPCM_get();
  public static readonly uint MACE3 = ModulePINVOKE.AudioFormat_MACE3_get();
  public static readonly uint MACE6 = ModulePINVOKE.AudioFormat_MACE6_get();
  public static readonly uint Monkey = ModulePINVOKE.AudioFormat_Monkey_get();
  public static readonly uint MicrosoftADPCM = ModulePINVOKE.AudioFormat_MicrosoftADPCM_get();
  public static readonly uint MicrosoftIMA = ModulePINVOKE.AudioFormat_MicrosoftIMA_get();
  public static readonly uint MicrosoftG711a = ModulePINVOKE.AudioFormat_MicrosoftG711a_get();
  public static readonly uint MicrosoftG711u = ModulePINVOKE.AudioFormat_MicrosoftG711u_get();
  public static readonly uint MicrosoftG723_1 = ModulePINVOKE.AudioFormat_MicrosoftG723_1_get();
  public static readonly uint MicrosoftG726 = ModulePINVOKE.AudioFormat_MicrosoftG726_get();
  public static readonly uint ESS_Technology_PCM = ModulePINVOKE.AudioFormat_ESS_Technology_PCM_get();
  public static readonly uint MIDI = ModulePINVOKE.AudioFormat_MIDI_get();
  public static readonly uint MP3 = ModulePINVOKE.AudioFormat_MP3_get();
  public static readonly uint MP2 = ModulePINVOKE.AudioFormat_MP2_get();
  public static readonly uint MPEG = ModulePINVOKE.AudioFormat_MPEG_get();
  public static readonly uint MPEG4ALS = ModulePINVOKE.AudioFormat_MPEG4ALS_get();
  public static readonly uint MPEG4DRM = ModulePINVOKE.AudioFormat_MPEG4DRM_get();
  public static readonly uint MPEGH = ModulePINVOKE.AudioFormat_MPEGH_get();
  public static readonly uint muLaw = ModulePINVOKE.AudioFormat_muLaw_get();
  public static readonly uint NellymoserAsao = ModulePINVOKE.AudioFormat_NellymoserAsao_get();
  public static readonly uint NTTTwinVQ = ModulePINVOKE.AudioFormat_NTTTwinVQ_get();
  public static readonly uint ON2_AVC = ModulePINVOKE.AudioFormat_ON2_AVC_get();
  public static readonly uint Opus = ModulePINVOKE.AudioFormat_Opus_get();
  public static readonly uint QCELP = ModulePINVOKE.AudioFormat_QCELP_get();
  public static readonly uint QDMC = ModulePINVOKE.AudioFormat_QDMC_get();
  public static readonly uint QDMC2 = ModulePINVOKE.AudioFormat_QDMC2_get();
  public static readonly uint Real14_4 = ModulePINVOKE.AudioFormat_Real14_4_get();
  public static readonly uint Real28_8 = ModulePINVOKE.AudioFormat_Real28_8_get();
  public static readonly uint RealCook = ModulePINVOKE.AudioFormat_RealCook_get();
  public static readonly uint RealSipr = ModulePINVOKE.AudioFormat_RealSipr_get();
  public static readonly uint SharpG711 = ModulePINVOKE.AudioFormat_SharpG711_get();
  public static readonly uint SharpG722 = ModulePINVOKE.AudioFormat_SharpG722_get();
  public static readonly uint SharpG726 = ModulePINVOKE.AudioFormat_SharpG726_get();
  public static readonly uint Shorten = ModulePINVOKE.AudioFormat_Shorten_get();
  public static readonly uint SMPTE302M = ModulePINVOKE.AudioFormat_SMPTE302M_get();
  public static readonly uint SMPTE331M = ModulePINVOKE.AudioFormat_SMPTE331M_get();
  public static readonly uint SMPTE337 = ModulePINVOKE.AudioFormat_SMPTE337_get();
  public static readonly uint Speex = ModulePINVOKE.AudioFormat_Speex_get();
  public static readonly uint Sonic = ModulePINVOKE.AudioFormat_Sonic_get();
  public static readonly uint SonyATRAC = ModulePINVOKE.AudioFormat_SonyATRAC_get();
  public static readonly uint SonySDDS = ModulePINVOKE.AudioFormat_SonySDDS_get();
  public static readonly uint TrueHD = ModulePINVOKE.AudioFormat_TrueHD_get();
  public static readonly uint TrueSpeech = ModulePINVOKE.AudioFormat_TrueSpeech_get();
  public static readonly uint UInt8 = ModulePINVOKE.AudioFormat_UInt8_get();
  public static readonly uint UInt16B = ModulePINVOKE.AudioFormat_UInt16B_get();
  public static readonly uint UInt16L = ModulePINVOKE.AudioFormat_UInt16L_get();
  public static readonly uint UInt24B = ModulePINVOKE.AudioFormat_UInt24B_get();
  public static readonly uint UInt24L = ModulePINVOKE.AudioFormat_UInt24L_get();
  public static readonly uint UInt32B = ModulePINVOKE.AudioFormat_UInt32B_get();
  public static readonly uint UInt32L = ModulePINVOKE.AudioFormat_UInt32L_get();
  public static readonly uint uLaw = ModulePINVOKE.AudioFormat_uLaw_get();
  public static readonly uint Vorbis = ModulePINVOKE.AudioFormat_Vorbis_get();
  public static readonly uint VoxwareRT29 = ModulePINVOKE.AudioFormat_VoxwareRT29_get();
  public static readonly uint WavePack = ModulePINVOKE.AudioFormat_WavePack_get();
  public static readonly uint WMA1 = ModulePINVOKE.AudioFormat_WMA1_get();
  public static readonly uint WMA2 = ModulePINVOKE.AudioFormat_WMA2_get();
  public static readonly uint WMAPro = ModulePINVOKE.AudioFormat_WMAPro_get();
  public static readonly uint WMALossless = ModulePINVOKE.AudioFormat_WMALossless_get();
  public static readonly uint WMAVoice = ModulePINVOKE.AudioFormat_WMAVoice_get();
  public static readonly uint XiphSpeex = ModulePINVOKE.AudioFormat_XiphSpeex_get();
  public static readonly uint YamahaADPCM = ModulePINVOKE.AudioFormat_YamahaADPCM_get();
  public static readonly uint Unknown = ModulePINVOKE.AudioFormat_Unknown_get();

  /// <summary>
  /// Allocates an owning native object. The pending-exception check runs after the chained
  /// constructor, so the pointer is already stored when a native error is thrown.
  /// </summary>
  public AudioFormat() : this(ModulePINVOKE.new_AudioFormat(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up a format code's name natively. The string comes back through ModulePINVOKE's
  /// marshaling, and a pending native error is thrown in its place.
  /// </summary>
  public static string GetName(uint format) {
    string ret = ModulePINVOKE.AudioFormat_GetName(format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps one code to another natively. The result is a plain uint and can be fed back into any
  /// lookup here, for example GetName(GetEquivalentFormat(f)).
  /// </summary>
  public static uint GetEquivalentFormat(uint format) {
    uint ret = ModulePINVOKE.AudioFormat_GetEquivalentFormat(format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as GetEquivalentFormat: one code in, one code out, computed natively. If a native
  /// error is pending, it is thrown instead of returning ret.
  /// </summary>
  public static uint GetCategoricalFormat(uint format) {
    uint ret = ModulePINVOKE.AudioFormat_GetCategoricalFormat(format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same forwarding pattern; the managed side keeps no cache, so every call crosses into native
  /// code again.
  /// </summary>
  public static uint GetCanonicalFormat(uint format) {
    uint ret = ModulePINVOKE.AudioFormat_GetCanonicalFormat(format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to native code like the other lookups. Nothing here checks that format is one of the
  /// constants above, so any uint is passed through unchanged.
  /// </summary>
  public static uint GetParentFormat(uint format) {
    uint ret = ModulePINVOKE.AudioFormat_GetParentFormat(format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The arguments reach the native call in the order given, testFormat first. The shown code does
  /// not say whether the test is symmetric, so keep this order when testing against one of the
  /// constants.
  /// </summary>
  public static bool IsFormat(uint testFormat, uint format) {
    bool ret = ModulePINVOKE.AudioFormat_IsFormat(testFormat, format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
