/*
 * Wraps a native video-format object and exposes a large set of uint format codes plus lookup
 * helpers, all served by the ModulePINVOKE entry points. Instances hold only a HandleRef to a
 * native object and an ownership flag. Construction either adopts an existing pointer with a
 * stated ownership flag or asks the native side to create one, and Dispose or the finalizer
 * releases it at most once. The static helpers take and return plain uint codes, forward each to
 * the matching native function, and rethrow any exception the native call left pending before
 * returning. The public static readonly fields are filled by one native getter call each while the
 * type is initialized, so their values are known only at run time.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
  /// <summary>
  /// Every format query is static, so an instance is needed only where a caller must pass a native
  /// VideoFormat object, obtained through getCPtr, into a native call.
  /// </summary>
  public class VideoFormat : IDisposable {
    /// <summary>
    /// Pairs the native pointer with this wrapper. HandleRef keeps the wrapper reachable until a
    /// P/Invoke call that receives it returns, so the finalizer cannot free the native object
    /// mid-call. It is reset to a zero handle once released, which is how Dispose recognises a
    /// second call.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True only while this wrapper is responsible for deleting the native object. Dispose clears
    /// it before the delete call, so the delete happens at most once even if Dispose runs again. It
    /// is protected so derived wrappers can read it or hand off ownership.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Adopts an existing native pointer as is. Pass cMemoryOwn true only when no other code will
    /// free the pointer. With false, Dispose merely forgets the handle and the native object
    /// outlives this wrapper. A zero cPtr produces a wrapper that Dispose treats as already
    /// released.
    /// </summary>
    public VideoFormat(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Unwraps a wrapper so it can be passed to native calls. A null argument yields a zero handle
    /// with no owner rather than throwing, so native functions receive a null pointer. A disposed
    /// wrapper also yields a zero handle, because Dispose replaces the field.
    /// </summary>
    public static HandleRef getCPtr(VideoFormat obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only if Dispose was never called, since Dispose suppresses finalization. It takes the
    /// same release path with disposing false. The body of Dispose(bool) does not branch on that
    /// flag, so an owned native object is deleted either way, here on the finalizer thread.
    /// </summary>
    ~VideoFormat() {
      Dispose(false);
    }

    /// <summary>
    /// Releases the native object now and then tells the GC not to finalize, so the delete is not
    /// attempted again from the finalizer thread. Later calls find a zero handle and return without
    /// further work.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Shared release path for Dispose and the finalizer. Locking on this serialises concurrent
    /// calls, so two threads cannot both see a non-zero handle and both delete.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means the pointer was never assigned or was already released. Skipping it
        // keeps repeat calls from touching native memory.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete. If delete_VideoFormat throws, swigCPtr keeps
            // its pointer, but a later call finds the flag false, skips the delete and only resets
            // the handle.
            swigCMemOwn = false;
            ModulePINVOKE.delete_VideoFormat(swigCPtr);
          }
          // Runs whether or not this wrapper owned the object, so a non-owning wrapper also stops
          // handing out the pointer through getCPtr after disposal.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Static lookup that needs no instance. The native VideoFormat_GetName call produces the text,
    /// and the wrapper only checks whether that call recorded an exception. The argument is a plain
    /// uint, so nothing here restricts it to the codes held in the fields below.
    /// </summary>
    public static string GetName(uint format) {
      string ret = ModulePINVOKE.VideoFormat_GetName(format);
      // The native call reports failure by leaving an exception pending rather than throwing.
      // Retrieve hands back the stored exception and this line throws it, discarding ret, so a
      // caller never sees a result from a failed call.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same forwarding pattern as GetName, returning a uint code computed by
    /// VideoFormat_GetEquivalentFormat. If an exception was pending, ret is dropped and never
    /// reaches the caller.
    /// </summary>
    public static uint GetEquivalentFormat(uint format) {
      uint ret = ModulePINVOKE.VideoFormat_GetEquivalentFormat(format);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Forwards the code unchanged to VideoFormat_GetCategoricalFormat and returns the native
    /// answer as is. Nothing is cached, so each call crosses into native code again.
    /// </summary>
    public static uint GetCategoricalFormat(uint format) {
      uint ret = ModulePINVOKE.VideoFormat_GetCategoricalFormat(format);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Another pass-through lookup. Because each helper is a separate native call, a chain such as
    /// GetCanonicalFormat(GetParentFormat(x)) makes two crossings and two pending-exception checks,
    /// and either one can throw.
    /// </summary>
    public static uint GetCanonicalFormat(uint format) {
      uint ret = ModulePINVOKE.VideoFormat_GetCanonicalFormat(format);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns whatever code VideoFormat_GetParentFormat computes. The wrapper does no range check
    /// on the input or on the output.
    /// </summary>
    public static uint GetParentFormat(uint format) {
      uint ret = ModulePINVOKE.VideoFormat_GetParentFormat(format);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Forwards both codes to VideoFormat_IsFormat in the same order, testFormat first. The bool
    /// comes straight from native code, so whether swapping the arguments changes the answer is
    /// decided there.
    /// </summary>
    public static bool IsFormat(uint testFormat, uint format) {
      bool ret = ModulePINVOKE.VideoFormat_IsFormat(testFormat, format);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Single-code predicate forwarded to VideoFormat_IsIntraFormat. As with the other helpers, a
    /// pending native exception takes precedence over the returned bool.
    /// </summary>
    public static bool IsIntraFormat(uint format) {
      bool ret = ModulePINVOKE.VideoFormat_IsIntraFormat(format);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Asks the native side for a new object and takes ownership through the two-argument
    /// constructor, so Dispose or the finalizer will delete it.
    /// </summary>
    public VideoFormat() : this(ModulePINVOKE.new_VideoFormat(), true) {
      // This check runs after the chained constructor has already stored the pointer and the
      // ownership flag. If it throws, the caller never receives the object, but the object can
      // still be finalized, and its finalizer releases whatever non-zero handle was stored.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  /// <summary>
  /// Every field from here down is a static readonly uint filled by its own native getter while the
  /// type is initialized, top to bottom in textual order. The values are not compile-time
  /// constants, so they cannot be switch case labels, attribute arguments or const initializers;
  /// compare them with == or use them as dictionary keys. An exception from any getter surfaces as
  /// a TypeInitializationException, and every later use of the type fails the same way.
  /// </summary>
  public static readonly uint AccuPak = ModulePINVOKE.VideoFormat_AccuPak_get();
  public static readonly uint AJA_RGB_10 = ModulePINVOKE.VideoFormat_AJA_RGB_10_get();
  public static readonly uint Alpha = ModulePINVOKE.VideoFormat_Alpha_get();
  public static readonly uint Alpha_8 = ModulePINVOKE.VideoFormat_Alpha_8_get();
  public static readonly uint Alpha_10L = ModulePINVOKE.VideoFormat_Alpha_10L_get();
  public static readonly uint Alpha_12L = ModulePINVOKE.VideoFormat_Alpha_12L_get();
  public static readonly uint Alpha_14L = ModulePINVOKE.VideoFormat_Alpha_14L_get();
  public static readonly uint Alpha_16L = ModulePINVOKE.VideoFormat_Alpha_16L_get();
  public static readonly uint AppleDRM = ModulePINVOKE.VideoFormat_AppleDRM_get();
  public static readonly uint AppleGraphics = ModulePINVOKE.VideoFormat_AppleGraphics_get();
  public static readonly uint AppleQuickDraw = ModulePINVOKE.VideoFormat_AppleQuickDraw_get();
  public static readonly uint AppleRLE = ModulePINVOKE.VideoFormat_AppleRLE_get();
  public static readonly uint AppleVideo = ModulePINVOKE.VideoFormat_AppleVideo_get();
  public static readonly uint Asus1 = ModulePINVOKE.VideoFormat_Asus1_get();
  public static readonly uint Asus2 = ModulePINVOKE.VideoFormat_Asus2_get();
  public static readonly uint ATI_VCR1 = ModulePINVOKE.VideoFormat_ATI_VCR1_get();
  public static readonly uint ATI_VCR2 = ModulePINVOKE.VideoFormat_ATI_VCR2_get();
  public static readonly uint AutoDeskFLIC = ModulePINVOKE.VideoFormat_AutoDeskFLIC_get();
  public static readonly uint AutoDeskRLE = ModulePINVOKE.VideoFormat_AutoDeskRLE_get();
  public static readonly uint AutoDeskFLC = ModulePINVOKE.VideoFormat_AutoDeskFLC_get();
  public static readonly uint AutoDeskFLI = ModulePINVOKE.VideoFormat_AutoDeskFLI_get();
  /// <summary>
  /// Each field name matches the getter it reads, VideoFormat_&lt;name&gt;_get. Adding a field here
  /// needs a matching getter on ModulePINVOKE.
  /// </summary>
  public static readonly uint AV1 = ModulePINVOKE.VideoFormat_AV1_get();
  public static readonly uint AVC = ModulePINVOKE.VideoFormat_AVC_get();
  public static readonly uint AVCIntra = ModulePINVOKE.VideoFormat_AVCIntra_get();
  public static readonly uint AVCIntra50 = ModulePINVOKE.VideoFormat_AVCIntra50_get();
  public static readonly uint AVCIntra50_720p50 = ModulePINVOKE.VideoFormat_AVCIntra50_720p50_get();
  public static readonly uint AVCIntra50_720p60 = ModulePINVOKE.VideoFormat_AVCIntra50_720p60_get();
  public static readonly uint AVCIntra50_1080i60 = ModulePINVOKE.VideoFormat_AVCIntra50_1080i60_get();
  public static readonly uint AVCIntra50_1080i50 = ModulePINVOKE.VideoFormat_AVCIntra50_1080i50_get();
  public static readonly uint AVCIntra50_1080p30 = ModulePINVOKE.VideoFormat_AVCIntra50_1080p30_get();
  public static readonly uint AVCIntra50_1080p25 = ModulePINVOKE.VideoFormat_AVCIntra50_1080p25_get();
  public static readonly uint AVCIntra100 = ModulePINVOKE.VideoFormat_AVCIntra100_get();
  public static readonly uint AVCIntra100_720p50 = ModulePINVOKE.VideoFormat_AVCIntra100_720p50_get();
  public static readonly uint AVCIntra100_720p60 = ModulePINVOKE.VideoFormat_AVCIntra100_720p60_get();
  public static readonly uint AVCIntra100_1080i60 = ModulePINVOKE.VideoFormat_AVCIntra100_1080i60_get();
  public static readonly uint AVCIntra100_1080i50 = ModulePINVOKE.VideoFormat_AVCIntra100_1080i50_get();
  public static readonly uint AVCIntra100_1080p30 = ModulePINVOKE.VideoFormat_AVCIntra100_1080p30_get();
  public static readonly uint AVCIntra100_1080p25 = ModulePINVOKE.VideoFormat_AVCIntra100_1080p25_get();
  public static readonly uint AVCIntra200 = ModulePINVOKE.VideoFormat_AVCIntra200_get();
  public static readonly uint AVCIntra200_720p50 = ModulePINVOKE.VideoFormat_AVCIntra200_720p50_get();
  public static readonly uint AVCIntra200_720p60 = ModulePINVOKE.VideoFormat_AVCIntra200_720p60_get();
  public static readonly uint AVCIntra200_1080i60 = ModulePINVOKE.VideoFormat_AVCIntra200_1080i60_get();
  public static readonly uint AVCIntra200_1080i50 = ModulePINVOKE.VideoFormat_AVCIntra200_1080i50_get();
  public static readonly uint AVCIntra200_1080p30 = ModulePINVOKE.VideoFormat_AVCIntra200_1080p30_get();
  public static readonly uint AVCIntra200_1080p25 = ModulePINVOKE.VideoFormat_AVCIntra200_1080p25_get();
  public static readonly uint AVCIntraVBR = ModulePINVOKE.VideoFormat_AVCIntraVBR_get();
  public static readonly uint AvidAVCI = ModulePINVOKE.VideoFormat_AvidAVCI_get();
  public static readonly uint AVCUltra = ModulePINVOKE.VideoFormat_AVCUltra_get();
  /// <summary>
  /// These fields are set once by their initializers, and this class has no static constructor that
  /// changes them. Each keeps the value read at initialization for the life of the process.
  /// </summary>
  public static readonly uint DNxHD = ModulePINVOKE.VideoFormat_DNxHD_get();
  public static readonly uint DNxHR = ModulePINVOKE.VideoFormat_DNxHR_get();
  public static readonly uint DNxHD_8LQ = ModulePINVOKE.VideoFormat_DNxHD_8LQ_get();
  public static readonly uint DNxHD_CT = ModulePINVOKE.VideoFormat_DNxHD_CT_get();
  public static readonly uint DNxHD_8SQ = ModulePINVOKE.VideoFormat_DNxHD_8SQ_get();
  public static readonly uint DNxHD_8S1 = ModulePINVOKE.VideoFormat_DNxHD_8S1_get();
  public static readonly uint DNxHD_8HQ = ModulePINVOKE.VideoFormat_DNxHD_8HQ_get();
  public static readonly uint DNxHD_10HQ = ModulePINVOKE.VideoFormat_DNxHD_10HQ_get();
  public static readonly uint DNxHD_444 = ModulePINVOKE.VideoFormat_DNxHD_444_get();
  public static readonly uint AvidDV = ModulePINVOKE.VideoFormat_AvidDV_get();
  public static readonly uint AvidDV100 = ModulePINVOKE.VideoFormat_AvidDV100_get();
  public static readonly uint AvidIMX = ModulePINVOKE.VideoFormat_AvidIMX_get();
  public static readonly uint AvidJPEG2000 = ModulePINVOKE.VideoFormat_AvidJPEG2000_get();
  public static readonly uint AvidMeridien = ModulePINVOKE.VideoFormat_AvidMeridien_get();
  public static readonly uint AvidMeridienUI = ModulePINVOKE.VideoFormat_AvidMeridienUI_get();
  public static readonly uint AvidMJPEG = ModulePINVOKE.VideoFormat_AvidMJPEG_get();
  public static readonly uint AvidXAVC = ModulePINVOKE.VideoFormat_AvidXAVC_get();
  public static readonly uint AppleXAVCLongGOP = ModulePINVOKE.VideoFormat_AppleXAVCLongGOP_get();
  public static readonly uint Bink = ModulePINVOKE.VideoFormat_Bink_get();
  public static readonly uint BlizzardMPEG4 = ModulePINVOKE.VideoFormat_BlizzardMPEG4_get();
  public static readonly uint BBCDirac = ModulePINVOKE.VideoFormat_BBCDirac_get();
  public static readonly uint Blackmagic_RGB_10 = ModulePINVOKE.VideoFormat_Blackmagic_RGB_10_get();
  public static readonly uint CamStudioScreen = ModulePINVOKE.VideoFormat_CamStudioScreen_get();
  public static readonly uint Canopus_HQ = ModulePINVOKE.VideoFormat_Canopus_HQ_get();
  public static readonly uint Canopus_HQX = ModulePINVOKE.VideoFormat_Canopus_HQX_get();
  public static readonly uint Canopus_Lossless = ModulePINVOKE.VideoFormat_Canopus_Lossless_get();
  public static readonly uint ChinaAVS = ModulePINVOKE.VideoFormat_ChinaAVS_get();
  public static readonly uint Cinepak = ModulePINVOKE.VideoFormat_Cinepak_get();
  public static readonly uint CineForm = ModulePINVOKE.VideoFormat_CineForm_get();
  public static readonly uint DarimVision = ModulePINVOKE.VideoFormat_DarimVision_get();
  public static readonly uint DarimVideoTizerYUV = ModulePINVOKE.VideoFormat_DarimVideoTizerYUV_get();
  public static readonly uint DivxMPEG4 = ModulePINVOKE.VideoFormat_DivxMPEG4_get();
  public static readonly uint DosBoxCapture = ModulePINVOKE.VideoFormat_DosBoxCapture_get();
  public static readonly uint DolbyVisionAVC = ModulePINVOKE.VideoFormat_DolbyVisionAVC_get();
  public static readonly uint DolbyVisionHEVC = ModulePINVOKE.VideoFormat_DolbyVisionHEVC_get();
  public static readonly uint DolbyVisionHVC1 = ModulePINVOKE.VideoFormat_DolbyVisionHVC1_get();
  public static readonly uint DRM = ModulePINVOKE.VideoFormat_DRM_get();
  /// <summary>
  /// Fields are independent reads, and this class does not require any two of them to hold distinct
  /// values. Code that adds these values as dictionary keys with Add will throw on a duplicate key
  /// if two fields share a value.
  /// </summary>
  public static readonly uint DVC25 = ModulePINVOKE.VideoFormat_DVC25_get();
  public static readonly uint DVC25_NTSC = ModulePINVOKE.VideoFormat_DVC25_NTSC_get();
  public static readonly uint DVC25_PAL = ModulePINVOKE.VideoFormat_DVC25_PAL_get();
  public static readonly uint DVCPRO25 = ModulePINVOKE.VideoFormat_DVCPRO25_get();
  public static readonly uint DVCPRO25_NTSC = ModulePINVOKE.VideoFormat_DVCPRO25_NTSC_get();
  public static readonly uint DVCPRO25_PAL = ModulePINVOKE.VideoFormat_DVCPRO25_PAL_get();
  public static readonly uint DVCPRO50 = ModulePINVOKE.VideoFormat_DVCPRO50_get();
  public static readonly uint DVCPRO50_NTSC = ModulePINVOKE.VideoFormat_DVCPRO50_NTSC_get();
  public static readonly uint DVCPRO50_PAL = ModulePINVOKE.VideoFormat_DVCPRO50_PAL_get();
  public static readonly uint DVCPRO100 = ModulePINVOKE.VideoFormat_DVCPRO100_get();
  public static readonly uint DVCPRO100_NTSC = ModulePINVOKE.VideoFormat_DVCPRO100_NTSC_get();
  public static readonly uint DVCPRO100_PAL = ModulePINVOKE.VideoFormat_DVCPRO100_PAL_get();
  public static readonly uint DVCPROHD = ModulePINVOKE.VideoFormat_DVCPROHD_get();
  public static readonly uint DVCPROHD_720p30 = ModulePINVOKE.VideoFormat_DVCPROHD_720p30_get();
  public static readonly uint DVCPROHD_720p50 = ModulePINVOKE.VideoFormat_DVCPROHD_720p50_get();
  public static readonly uint DVCPROHD_720p60 = ModulePINVOKE.VideoFormat_DVCPROHD_720p60_get();
  public static readonly uint DVCPROHD_1080i60 = ModulePINVOKE.VideoFormat_DVCPROHD_1080i60_get();
  public static readonly uint DVCPROHD_1080i50 = ModulePINVOKE.VideoFormat_DVCPROHD_1080i50_get();
  public static readonly uint DVCPROHD_1080p30 = ModulePINVOKE.VideoFormat_DVCPROHD_1080p30_get();
  public static readonly uint DVCPROHD_1080p25 = ModulePINVOKE.VideoFormat_DVCPROHD_1080p25_get();
  /// <summary>
  /// Once type initialization completes, these fields can be read from any thread without locking.
  /// The runtime finishes the type initializer before another thread can observe the fields and
  /// runs it only once.
  /// </summary>
  public static readonly uint FFmpeg = ModulePINVOKE.VideoFormat_FFmpeg_get();
  public static readonly uint FFmpegSnow = ModulePINVOKE.VideoFormat_FFmpegSnow_get();
  public static readonly uint FlashH263 = ModulePINVOKE.VideoFormat_FlashH263_get();
  public static readonly uint FlashVP6 = ModulePINVOKE.VideoFormat_FlashVP6_get();
  public static readonly uint FlashScreen = ModulePINVOKE.VideoFormat_FlashScreen_get();
  public static readonly uint FourXTechnologies = ModulePINVOKE.VideoFormat_FourXTechnologies_get();
  public static readonly uint FRAPS = ModulePINVOKE.VideoFormat_FRAPS_get();
  public static readonly uint Grayscale = ModulePINVOKE.VideoFormat_Grayscale_get();
  /// <summary>
  /// Reading any of these fields needs no instance and does not depend on whether a VideoFormat
  /// instance has been disposed. The values live in static storage, apart from the native object an
  /// instance owns.
  /// </summary>
  public static readonly uint H261 = ModulePINVOKE.VideoFormat_H261_get();
  public static readonly uint H263 = ModulePINVOKE.VideoFormat_H263_get();
  public static readonly uint H264 = ModulePINVOKE.VideoFormat_H264_get();
  public static readonly uint H265 = ModulePINVOKE.VideoFormat_H265_get();
  public static readonly uint H266 = ModulePINVOKE.VideoFormat_H266_get();
  public static readonly uint HAP = ModulePINVOKE.VideoFormat_HAP_get();
  public static readonly uint HAP_Alpha = ModulePINVOKE.VideoFormat_HAP_Alpha_get();
  public static readonly uint HAP_YCoCg = ModulePINVOKE.VideoFormat_HAP_YCoCg_get();
  public static readonly uint HAP_YCoCgA = ModulePINVOKE.VideoFormat_HAP_YCoCgA_get();
  public static readonly uint HAP_A_Only = ModulePINVOKE.VideoFormat_HAP_A_Only_get();
  public static readonly uint HAP_R = ModulePINVOKE.VideoFormat_HAP_R_get();
  public static readonly uint HAP_HDR = ModulePINVOKE.VideoFormat_HAP_HDR_get();
  /// <summary>
  /// To list all codes at run time, reflect over the public static fields of type uint on this
  /// class. GetName can then turn each value into text through the native side.
  /// </summary>
  public static readonly uint HDV = ModulePINVOKE.VideoFormat_HDV_get();
  public static readonly uint HDV_720p30 = ModulePINVOKE.VideoFormat_HDV_720p30_get();
  public static readonly uint HDV_720p24 = ModulePINVOKE.VideoFormat_HDV_720p24_get();
  public static readonly uint HDV_720p25 = ModulePINVOKE.VideoFormat_HDV_720p25_get();
  public static readonly uint HDV_720p60 = ModulePINVOKE.VideoFormat_HDV_720p60_get();
  public static readonly uint HDV_720p50 = ModulePINVOKE.VideoFormat_HDV_720p50_get();
  public static readonly uint HDV_1080i60 = ModulePINVOKE.VideoFormat_HDV_1080i60_get();
  public static readonly uint HDV_1080i50 = ModulePINVOKE.VideoFormat_HDV_1080i50_get();
  public static readonly uint HDV_1080p24 = ModulePINVOKE.VideoFormat_HDV_1080p24_get();
  public static readonly uint HDV_1080p25 = ModulePINVOKE.VideoFormat_HDV_1080p25_get();
  public static readonly uint HDV_1080p30 = ModulePINVOKE.VideoFormat_HDV_1080p30_get();
  public static readonly uint HEVC = ModulePINVOKE.VideoFormat_HEVC_get();
  public static readonly uint HEV1 = ModulePINVOKE.VideoFormat_HEV1_get();
  public static readonly uint HuffYUV = ModulePINVOKE.VideoFormat_HuffYUV_get();
  public static readonly uint IBMUltimotion = ModulePINVOKE.VideoFormat_IBMUltimotion_get();
  public static readonly uint IdQuake2CIN = ModulePINVOKE.VideoFormat_IdQuake2CIN_get();
  public static readonly uint IdRoQ = ModulePINVOKE.VideoFormat_IdRoQ_get();
  /// <summary>
  /// Declaration order follows no numeric order visible here. Code should not assume that a later
  /// field has a larger value, or that the range between two fields selects a family.
  /// </summary>
  public static readonly uint IMX = ModulePINVOKE.VideoFormat_IMX_get();
  public static readonly uint IMX30 = ModulePINVOKE.VideoFormat_IMX30_get();
  public static readonly uint IMX40 = ModulePINVOKE.VideoFormat_IMX40_get();
  public static readonly uint IMX50 = ModulePINVOKE.VideoFormat_IMX50_get();
  public static readonly uint IMX30_NTSC = ModulePINVOKE.VideoFormat_IMX30_NTSC_get();
  public static readonly uint IMX40_NTSC = ModulePINVOKE.VideoFormat_IMX40_NTSC_get();
  public static readonly uint IMX50_NTSC = ModulePINVOKE.VideoFormat_IMX50_NTSC_get();
  public static readonly uint IMX30_PAL = ModulePINVOKE.VideoFormat_IMX30_PAL_get();
  public static readonly uint IMX40_PAL = ModulePINVOKE.VideoFormat_IMX40_PAL_get();
  public static readonly uint IMX50_PAL = ModulePINVOKE.VideoFormat_IMX50_PAL_get();
  public static readonly uint Indeo2 = ModulePINVOKE.VideoFormat_Indeo2_get();
  public static readonly uint Indeo3 = ModulePINVOKE.VideoFormat_Indeo3_get();
  public static readonly uint Indeo5 = ModulePINVOKE.VideoFormat_Indeo5_get();
  public static readonly uint IntelRDX = ModulePINVOKE.VideoFormat_IntelRDX_get();
  public static readonly uint InterplayMVE = ModulePINVOKE.VideoFormat_InterplayMVE_get();
  public static readonly uint JPEG = ModulePINVOKE.VideoFormat_JPEG_get();
  public static readonly uint JPEGXS = ModulePINVOKE.VideoFormat_JPEGXS_get();
  public static readonly uint KaraokeCDG = ModulePINVOKE.VideoFormat_KaraokeCDG_get();
  public static readonly uint Kensington = ModulePINVOKE.VideoFormat_Kensington_get();
  public static readonly uint LOCO = ModulePINVOKE.VideoFormat_LOCO_get();
  public static readonly uint LogicMimic = ModulePINVOKE.VideoFormat_LogicMimic_get();
  public static readonly uint M705 = ModulePINVOKE.VideoFormat_M705_get();
  public static readonly uint MicrosoftVideo = ModulePINVOKE.VideoFormat_MicrosoftVideo_get();
  public static readonly uint MicrosoftRLE = ModulePINVOKE.VideoFormat_MicrosoftRLE_get();
  public static readonly uint MiroVideoXL = ModulePINVOKE.VideoFormat_MiroVideoXL_get();
  public static readonly uint MPEG4V1 = ModulePINVOKE.VideoFormat_MPEG4V1_get();
  public static readonly uint MPEG4V2 = ModulePINVOKE.VideoFormat_MPEG4V2_get();
  public static readonly uint MPEG4V3 = ModulePINVOKE.VideoFormat_MPEG4V3_get();
  public static readonly uint MPEG4S = ModulePINVOKE.VideoFormat_MPEG4S_get();
  public static readonly uint MJPEG = ModulePINVOKE.VideoFormat_MJPEG_get();
  public static readonly uint MJPEGA = ModulePINVOKE.VideoFormat_MJPEGA_get();
  public static readonly uint MJPEGB = ModulePINVOKE.VideoFormat_MJPEGB_get();
  public static readonly uint MJPEG2000 = ModulePINVOKE.VideoFormat_MJPEG2000_get();
  public static readonly uint MJPEG_OpenDML = ModulePINVOKE.VideoFormat_MJPEG_OpenDML_get();
  public static readonly uint MPEG1 = ModulePINVOKE.VideoFormat_MPEG1_get();
  public static readonly uint MPEG2 = ModulePINVOKE.VideoFormat_MPEG2_get();
  public static readonly uint MPEG4 = ModulePINVOKE.VideoFormat_MPEG4_get();
  public static readonly uint MPEG4SSTP = ModulePINVOKE.VideoFormat_MPEG4SSTP_get();
  public static readonly uint MPEG4DRM = ModulePINVOKE.VideoFormat_MPEG4DRM_get();
  public static readonly uint MPGV = ModulePINVOKE.VideoFormat_MPGV_get();
  public static readonly uint Nuppel = ModulePINVOKE.VideoFormat_Nuppel_get();
  public static readonly uint PipelineMPEG2 = ModulePINVOKE.VideoFormat_PipelineMPEG2_get();
  /// <summary>
  /// The Packed, Planar, Palettized and Biplanar groups below are read exactly like the codec
  /// entries above. Within this class, any link between a layout field and a codec field, or
  /// between two fields, is reachable only through static helpers such as GetParentFormat and
  /// IsFormat.
  /// </summary>
  public static readonly uint PackedRGGB = ModulePINVOKE.VideoFormat_PackedRGGB_get();
  public static readonly uint PackedGBRG = ModulePINVOKE.VideoFormat_PackedGBRG_get();
  public static readonly uint PackedGRBG = ModulePINVOKE.VideoFormat_PackedGRBG_get();
  public static readonly uint PackedBGGR = ModulePINVOKE.VideoFormat_PackedBGGR_get();
  public static readonly uint PackedRGB_8 = ModulePINVOKE.VideoFormat_PackedRGB_8_get();
  public static readonly uint PackedRGB_12 = ModulePINVOKE.VideoFormat_PackedRGB_12_get();
  public static readonly uint PackedRGB_15 = ModulePINVOKE.VideoFormat_PackedRGB_15_get();
  public static readonly uint PackedRGB_16 = ModulePINVOKE.VideoFormat_PackedRGB_16_get();
  public static readonly uint PackedRGB_24 = ModulePINVOKE.VideoFormat_PackedRGB_24_get();
  public static readonly uint PackedRGB_32 = ModulePINVOKE.VideoFormat_PackedRGB_32_get();
  public static readonly uint PackedRGBA_16 = ModulePINVOKE.VideoFormat_PackedRGBA_16_get();
  public static readonly uint PackedRGBA = ModulePINVOKE.VideoFormat_PackedRGBA_get();
  public static readonly uint PackedRGBA_R = ModulePINVOKE.VideoFormat_PackedRGBA_R_get();
  public static readonly uint PackedBGR = ModulePINVOKE.VideoFormat_PackedBGR_get();
  public static readonly uint PackedBGR_R = ModulePINVOKE.VideoFormat_PackedBGR_R_get();
  public static readonly uint PackedRGB = ModulePINVOKE.VideoFormat_PackedRGB_get();
  public static readonly uint PackedRGB_R = ModulePINVOKE.VideoFormat_PackedRGB_R_get();
  public static readonly uint PackedBGRA = ModulePINVOKE.VideoFormat_PackedBGRA_get();
  public static readonly uint PackedBGRX = ModulePINVOKE.VideoFormat_PackedBGRX_get();
  public static readonly uint PackedBGRA_R = ModulePINVOKE.VideoFormat_PackedBGRA_R_get();
  public static readonly uint PackedARGB = ModulePINVOKE.VideoFormat_PackedARGB_get();
  public static readonly uint PackedRGB_48B = ModulePINVOKE.VideoFormat_PackedRGB_48B_get();
  public static readonly uint PackedBGR_48B = ModulePINVOKE.VideoFormat_PackedBGR_48B_get();
  public static readonly uint PackedRGB_48 = ModulePINVOKE.VideoFormat_PackedRGB_48_get();
  public static readonly uint PackedBGR_48 = ModulePINVOKE.VideoFormat_PackedBGR_48_get();
  public static readonly uint PackedRGB_555_16bit_BE = ModulePINVOKE.VideoFormat_PackedRGB_555_16bit_BE_get();
  public static readonly uint PackedRGB_555_16bit_LE = ModulePINVOKE.VideoFormat_PackedRGB_555_16bit_LE_get();
  public static readonly uint PackedRGBA_5551_16bit_LE = ModulePINVOKE.VideoFormat_PackedRGBA_5551_16bit_LE_get();
  public static readonly uint PackedRGB_565_16bit_BE = ModulePINVOKE.VideoFormat_PackedRGB_565_16bit_BE_get();
  public static readonly uint PackedRGB_565_16bit_LE = ModulePINVOKE.VideoFormat_PackedRGB_565_16bit_LE_get();
  public static readonly uint PackedARGB_64B = ModulePINVOKE.VideoFormat_PackedARGB_64B_get();
  public static readonly uint PackedRGBA_64 = ModulePINVOKE.VideoFormat_PackedRGBA_64_get();
  public static readonly uint PackedBGRA_64 = ModulePINVOKE.VideoFormat_PackedBGRA_64_get();
  public static readonly uint PackedARGB_64 = ModulePINVOKE.VideoFormat_PackedARGB_64_get();
  public static readonly uint PackedRGBA_16f = ModulePINVOKE.VideoFormat_PackedRGBA_16f_get();
  public static readonly uint PackedRGBA_32f = ModulePINVOKE.VideoFormat_PackedRGBA_32f_get();
  /// <summary>
  /// Fields that differ only by a suffix, such as PlanarRGB and PlanarRGB_10L, each call their own
  /// getter, and this class draws no relation between them.
  /// </summary>
  public static readonly uint PlanarRGB = ModulePINVOKE.VideoFormat_PlanarRGB_get();
  public static readonly uint PlanarRGB_10L = ModulePINVOKE.VideoFormat_PlanarRGB_10L_get();
  public static readonly uint PlanarRGB_12L = ModulePINVOKE.VideoFormat_PlanarRGB_12L_get();
  public static readonly uint PlanarRGB_14L = ModulePINVOKE.VideoFormat_PlanarRGB_14L_get();
  public static readonly uint PlanarRGB_16L = ModulePINVOKE.VideoFormat_PlanarRGB_16L_get();
  public static readonly uint PlanarRGBA = ModulePINVOKE.VideoFormat_PlanarRGBA_get();
  public static readonly uint PlanarRGBA_10L = ModulePINVOKE.VideoFormat_PlanarRGBA_10L_get();
  public static readonly uint PlanarRGBA_12L = ModulePINVOKE.VideoFormat_PlanarRGBA_12L_get();
  public static readonly uint PlanarRGBA_14L = ModulePINVOKE.VideoFormat_PlanarRGBA_14L_get();
  public static readonly uint PlanarRGBA_16L = ModulePINVOKE.VideoFormat_PlanarRGBA_16L_get();
  public static readonly uint Packed422UYVY = ModulePINVOKE.VideoFormat_Packed422UYVY_get();
  public static readonly uint Packed422UYAVYA = ModulePINVOKE.VideoFormat_Packed422UYAVYA_get();
  public static readonly uint Packed422UYVY_R = ModulePINVOKE.VideoFormat_Packed422UYVY_R_get();
  public static readonly uint Packed422VYUY = ModulePINVOKE.VideoFormat_Packed422VYUY_get();
  public static readonly uint Packed422VYAUYA = ModulePINVOKE.VideoFormat_Packed422VYAUYA_get();
  public static readonly uint Packed422YUYV = ModulePINVOKE.VideoFormat_Packed422YUYV_get();
  public static readonly uint Packed422YVYU = ModulePINVOKE.VideoFormat_Packed422YVYU_get();
  public static readonly uint Packed211YUYV = ModulePINVOKE.VideoFormat_Packed211YUYV_get();
  public static readonly uint Packed422UYVY_10 = ModulePINVOKE.VideoFormat_Packed422UYVY_10_get();
  public static readonly uint Packed422UYVY_16 = ModulePINVOKE.VideoFormat_Packed422UYVY_16_get();
  public static readonly uint Packed444VYU = ModulePINVOKE.VideoFormat_Packed444VYU_get();
  public static readonly uint Packed444UYVA = ModulePINVOKE.VideoFormat_Packed444UYVA_get();
  public static readonly uint Packed444UYV_10 = ModulePINVOKE.VideoFormat_Packed444UYV_10_get();
  public static readonly uint Packed444AYUV_16 = ModulePINVOKE.VideoFormat_Packed444AYUV_16_get();
  public static readonly uint Packed444AYUV_32f = ModulePINVOKE.VideoFormat_Packed444AYUV_32f_get();
  public static readonly uint Packed411UYYVYY = ModulePINVOKE.VideoFormat_Packed411UYYVYY_get();
  public static readonly uint Palettized444YUV = ModulePINVOKE.VideoFormat_Palettized444YUV_get();
  public static readonly uint Palettized444RGB = ModulePINVOKE.VideoFormat_Palettized444RGB_get();
  /// <summary>
  /// Planar444YUVA_10L through Planar444YUVA_16L are declared before Planar444YUVA. No initializer
  /// refers to another field, so this order has no effect on the values.
  /// </summary>
  public static readonly uint Planar444YUVA_10L = ModulePINVOKE.VideoFormat_Planar444YUVA_10L_get();
  public static readonly uint Planar444YUVA_12L = ModulePINVOKE.VideoFormat_Planar444YUVA_12L_get();
  public static readonly uint Planar444YUVA_14L = ModulePINVOKE.VideoFormat_Planar444YUVA_14L_get();
  public static readonly uint Planar444YUVA_16L = ModulePINVOKE.VideoFormat_Planar444YUVA_16L_get();
  public static readonly uint Planar444YUV = ModulePINVOKE.VideoFormat_Planar444YUV_get();
  public static readonly uint Planar444YVU = ModulePINVOKE.VideoFormat_Planar444YVU_get();
  public static readonly uint Planar444YUV_FS = ModulePINVOKE.VideoFormat_Planar444YUV_FS_get();
  public static readonly uint Planar444YUV_9L = ModulePINVOKE.VideoFormat_Planar444YUV_9L_get();
  public static readonly uint Planar444YUV_9B = ModulePINVOKE.VideoFormat_Planar444YUV_9B_get();
  public static readonly uint Planar444YUV_10L = ModulePINVOKE.VideoFormat_Planar444YUV_10L_get();
  public static readonly uint Planar444YUV_10B = ModulePINVOKE.VideoFormat_Planar444YUV_10B_get();
  public static readonly uint Planar444YUV_12L = ModulePINVOKE.VideoFormat_Planar444YUV_12L_get();
  public static readonly uint Planar444YUV_12B = ModulePINVOKE.VideoFormat_Planar444YUV_12B_get();
  public static readonly uint Planar444YUV_14L = ModulePINVOKE.VideoFormat_Planar444YUV_14L_get();
  public static readonly uint Planar444YUV_14B = ModulePINVOKE.VideoFormat_Planar444YUV_14B_get();
  public static readonly uint Planar444YUV_16L = ModulePINVOKE.VideoFormat_Planar444YUV_16L_get();
  public static readonly uint Planar444YUV_16B = ModulePINVOKE.VideoFormat_Planar444YUV_16B_get();
  public static readonly uint Planar444YUVA = ModulePINVOKE.VideoFormat_Planar444YUVA_get();
  public static readonly uint Planar440YUV = ModulePINVOKE.VideoFormat_Planar440YUV_get();
  public static readonly uint Planar440YUV_FS = ModulePINVOKE.VideoFormat_Planar440YUV_FS_get();
  public static readonly uint Planar422YUV = ModulePINVOKE.VideoFormat_Planar422YUV_get();
  public static readonly uint Planar422YVU = ModulePINVOKE.VideoFormat_Planar422YVU_get();
  public static readonly uint Planar422YUV_FS = ModulePINVOKE.VideoFormat_Planar422YUV_FS_get();
  public static readonly uint Planar422YUV_9L = ModulePINVOKE.VideoFormat_Planar422YUV_9L_get();
  /// <summary>
  /// Planar422YUV_9L and Planar422_9L, and the similar pairs below, are separate fields fed by
  /// separate getters. Whether their values coincide is decided by the native module, so test them
  /// with ==, not by name.
  /// </summary>
  public static readonly uint Planar422_9L = ModulePINVOKE.VideoFormat_Planar422_9L_get();
  public static readonly uint Planar422YUV_9B = ModulePINVOKE.VideoFormat_Planar422YUV_9B_get();
  public static readonly uint Planar422_9B = ModulePINVOKE.VideoFormat_Planar422_9B_get();
  public static readonly uint Planar422YUV_10L = ModulePINVOKE.VideoFormat_Planar422YUV_10L_get();
  public static readonly uint Planar422_10L = ModulePINVOKE.VideoFormat_Planar422_10L_get();
  public static readonly uint Planar422YUV_10B = ModulePINVOKE.VideoFormat_Planar422YUV_10B_get();
  public static readonly uint Planar422_10B = ModulePINVOKE.VideoFormat_Planar422_10B_get();
  public static readonly uint Planar422YUV_12L = ModulePINVOKE.VideoFormat_Planar422YUV_12L_get();
  public static readonly uint Planar422_12L = ModulePINVOKE.VideoFormat_Planar422_12L_get();
  public static readonly uint Planar422YUV_12B = ModulePINVOKE.VideoFormat_Planar422YUV_12B_get();
  public static readonly uint Planar422_12B = ModulePINVOKE.VideoFormat_Planar422_12B_get();
  public static readonly uint Planar422YUV_14L = ModulePINVOKE.VideoFormat_Planar422YUV_14L_get();
  public static readonly uint Planar422_14L = ModulePINVOKE.VideoFormat_Planar422_14L_get();
  public static readonly uint Planar422YUV_14B = ModulePINVOKE.VideoFormat_Planar422YUV_14B_get();
  public static readonly uint Planar422_14B = ModulePINVOKE.VideoFormat_Planar422_14B_get();
  public static readonly uint Planar422YUV_16L = ModulePINVOKE.VideoFormat_Planar422YUV_16L_get();
  public static readonly uint Planar422_16L = ModulePINVOKE.VideoFormat_Planar422_16L_get();
  public static readonly uint Planar422YUV_16B = ModulePINVOKE.VideoFormat_Planar422YUV_16B_get();
  public static readonly uint Planar422_16B = ModulePINVOKE.VideoFormat_Planar422_16B_get();
  public static readonly uint Planar422YUVA = ModulePINVOKE.VideoFormat_Planar422YUVA_get();
  public static readonly uint Planar422YUVA_10L = ModulePINVOKE.VideoFormat_Planar422YUVA_10L_get();
  public static readonly uint Planar422YUVA_12L = ModulePINVOKE.VideoFormat_Planar422YUVA_12L_get();
  public static readonly uint Planar422YUVA_16L = ModulePINVOKE.VideoFormat_Planar422YUVA_16L_get();
  /// <summary>
  /// Follows the same pattern as the 422 block: one field per getter, interleaved pairs, and no
  /// cross-references between initializers.
  /// </summary>
  public static readonly uint Planar420YUV = ModulePINVOKE.VideoFormat_Planar420YUV_get();
  public static readonly uint Planar420YVU = ModulePINVOKE.VideoFormat_Planar420YVU_get();
  public static readonly uint Planar420YUV_FS = ModulePINVOKE.VideoFormat_Planar420YUV_FS_get();
  public static readonly uint Planar420YUV_9L = ModulePINVOKE.VideoFormat_Planar420YUV_9L_get();
  public static readonly uint Planar420_9L = ModulePINVOKE.VideoFormat_Planar420_9L_get();
  public static readonly uint Planar420YUV_9B = ModulePINVOKE.VideoFormat_Planar420YUV_9B_get();
  public static readonly uint Planar420_9B = ModulePINVOKE.VideoFormat_Planar420_9B_get();
  public static readonly uint Planar420YUV_10L = ModulePINVOKE.VideoFormat_Planar420YUV_10L_get();
  public static readonly uint Planar420_10L = ModulePINVOKE.VideoFormat_Planar420_10L_get();
  public static readonly uint Planar420YUV_10B = ModulePINVOKE.VideoFormat_Planar420YUV_10B_get();
  public static readonly uint Planar420_10B = ModulePINVOKE.VideoFormat_Planar420_10B_get();
  public static readonly uint Planar420YUV_12L = ModulePINVOKE.VideoFormat_Planar420YUV_12L_get();
  public static readonly uint Planar420_12L = ModulePINVOKE.VideoFormat_Planar420_12L_get();
  public static readonly uint Planar420YUV_12B = ModulePINVOKE.VideoFormat_Planar420YUV_12B_get();
  public static readonly uint Planar420_12B = ModulePINVOKE.VideoFormat_Planar420_12B_get();
  public static readonly uint Planar420YUV_14L = ModulePINVOKE.VideoFormat_Planar420YUV_14L_get();
  public static readonly uint Planar420_14L = ModulePINVOKE.VideoFormat_Planar420_14L_get();
  public static readonly uint Planar420YUV_14B = ModulePINVOKE.VideoFormat_Planar420YUV_14B_get();
  public static readonly uint Planar420_14B = ModulePINVOKE.VideoFormat_Planar420_14B_get();
  public static readonly uint Planar420YUV_16L = ModulePINVOKE.VideoFormat_Planar420YUV_16L_get();
  public static readonly uint Planar420_16L = ModulePINVOKE.VideoFormat_Planar420_16L_get();
  public static readonly uint Planar420YUV_16B = ModulePINVOKE.VideoFormat_Planar420YUV_16B_get();
  public static readonly uint Planar420_16B = ModulePINVOKE.VideoFormat_Planar420_16B_get();
  public static readonly uint Planar420YUVA = ModulePINVOKE.VideoFormat_Planar420YUVA_get();
  public static readonly uint Planar420YUVA_10L = ModulePINVOKE.VideoFormat_Planar420YUVA_10L_get();
  public static readonly uint Planar420YUVA_12L = ModulePINVOKE.VideoFormat_Planar420YUVA_12L_get();
  public static readonly uint Planar411YUV = ModulePINVOKE.VideoFormat_Planar411YUV_get();
  public static readonly uint Planar411YVU = ModulePINVOKE.VideoFormat_Planar411YVU_get();
  public static readonly uint Planar410YUV = ModulePINVOKE.VideoFormat_Planar410YUV_get();
  public static readonly uint Planar410YVU = ModulePINVOKE.VideoFormat_Planar410YVU_get();
  /// <summary>
  /// Each initializer is a separate interop call, so initializing this class makes several hundred
  /// native calls. Touching any single field pays for all of them, because type initialization runs
  /// every static field initializer together.
  /// </summary>
  public static readonly uint Biplanar420YUV = ModulePINVOKE.VideoFormat_Biplanar420YUV_get();
  public static readonly uint Biplanar420YVU = ModulePINVOKE.VideoFormat_Biplanar420YVU_get();
  public static readonly uint Biplanar422YUV = ModulePINVOKE.VideoFormat_Biplanar422YUV_get();
  public static readonly uint Biplanar444YUV = ModulePINVOKE.VideoFormat_Biplanar444YUV_get();
  public static readonly uint Biplanar422YVU = ModulePINVOKE.VideoFormat_Biplanar422YVU_get();
  public static readonly uint Biplanar420YUV_16L = ModulePINVOKE.VideoFormat_Biplanar420YUV_16L_get();
  public static readonly uint Biplanar422YUV_16L = ModulePINVOKE.VideoFormat_Biplanar422YUV_16L_get();
  public static readonly uint Biplanar444YUV_16L = ModulePINVOKE.VideoFormat_Biplanar444YUV_16L_get();
  public static readonly uint Png = ModulePINVOKE.VideoFormat_Png_get();
  /// <summary>
  /// Nothing in this class groups ProRes and its variants. A caller wanting any of several related
  /// codes must compare against each field explicitly or ask IsFormat.
  /// </summary>
  public static readonly uint ProRes = ModulePINVOKE.VideoFormat_ProRes_get();
  public static readonly uint ProRes422 = ModulePINVOKE.VideoFormat_ProRes422_get();
  public static readonly uint ProRes422_SQ = ModulePINVOKE.VideoFormat_ProRes422_SQ_get();
  public static readonly uint ProRes422_HQ = ModulePINVOKE.VideoFormat_ProRes422_HQ_get();
  public static readonly uint ProRes422_LT = ModulePINVOKE.VideoFormat_ProRes422_LT_get();
  public static readonly uint ProRes422_Proxy = ModulePINVOKE.VideoFormat_ProRes422_Proxy_get();
  public static readonly uint ProRes4444 = ModulePINVOKE.VideoFormat_ProRes4444_get();
  public static readonly uint ProRes4444_XQ = ModulePINVOKE.VideoFormat_ProRes4444_XQ_get();
  public static readonly uint ProResRaw = ModulePINVOKE.VideoFormat_ProResRaw_get();
  public static readonly uint ProResRaw_HQ = ModulePINVOKE.VideoFormat_ProResRaw_HQ_get();
  public static readonly uint ProResRaw_SQ = ModulePINVOKE.VideoFormat_ProResRaw_SQ_get();
  public static readonly uint QPEG = ModulePINVOKE.VideoFormat_QPEG_get();
  public static readonly uint Real1 = ModulePINVOKE.VideoFormat_Real1_get();
  public static readonly uint Real2 = ModulePINVOKE.VideoFormat_Real2_get();
  public static readonly uint Real3 = ModulePINVOKE.VideoFormat_Real3_get();
  public static readonly uint Real4 = ModulePINVOKE.VideoFormat_Real4_get();
  public static readonly uint RGB = ModulePINVOKE.VideoFormat_RGB_get();
  public static readonly uint SierraVMD = ModulePINVOKE.VideoFormat_SierraVMD_get();
  public static readonly uint Smacker = ModulePINVOKE.VideoFormat_Smacker_get();
  public static readonly uint SonyRaw = ModulePINVOKE.VideoFormat_SonyRaw_get();
  public static readonly uint SpeedHq0 = ModulePINVOKE.VideoFormat_SpeedHq0_get();
  public static readonly uint SpeedHq1 = ModulePINVOKE.VideoFormat_SpeedHq1_get();
  public static readonly uint SpeedHq2 = ModulePINVOKE.VideoFormat_SpeedHq2_get();
  public static readonly uint SpeedHq3 = ModulePINVOKE.VideoFormat_SpeedHq3_get();
  public static readonly uint SpeedHq4 = ModulePINVOKE.VideoFormat_SpeedHq4_get();
  public static readonly uint SpeedHq5 = ModulePINVOKE.VideoFormat_SpeedHq5_get();
  public static readonly uint SpeedHq7 = ModulePINVOKE.VideoFormat_SpeedHq7_get();
  public static readonly uint SpeedHq9 = ModulePINVOKE.VideoFormat_SpeedHq9_get();
  public static readonly uint ArriRaw = ModulePINVOKE.VideoFormat_ArriRaw_get();
  public static readonly uint Sorenson1 = ModulePINVOKE.VideoFormat_Sorenson1_get();
  public static readonly uint Sorenson3 = ModulePINVOKE.VideoFormat_Sorenson3_get();
  public static readonly uint SonyPlaystation = ModulePINVOKE.VideoFormat_SonyPlaystation_get();
  public static readonly uint TechSmithCamtasia = ModulePINVOKE.VideoFormat_TechSmithCamtasia_get();
  public static readonly uint TechSmithCamtasia2 = ModulePINVOKE.VideoFormat_TechSmithCamtasia2_get();
  public static readonly uint ObratiaBiplanar_16L = ModulePINVOKE.VideoFormat_ObratiaBiplanar_16L_get();
  public static readonly uint ObratiaNormalized = ModulePINVOKE.VideoFormat_ObratiaNormalized_get();
  public static readonly uint ObratiaNormalized420 = ModulePINVOKE.VideoFormat_ObratiaNormalized420_get();
  public static readonly uint ObratiaNormalized422 = ModulePINVOKE.VideoFormat_ObratiaNormalized422_get();
  public static readonly uint TrueMotion1 = ModulePINVOKE.VideoFormat_TrueMotion1_get();
  public static readonly uint TrueMotion2 = ModulePINVOKE.VideoFormat_TrueMotion2_get();
  public static readonly uint VC1 = ModulePINVOKE.VideoFormat_VC1_get();
  public static readonly uint VMware = ModulePINVOKE.VideoFormat_VMware_get();
  public static readonly uint VP3 = ModulePINVOKE.VideoFormat_VP3_get();
  public static readonly uint VP5 = ModulePINVOKE.VideoFormat_VP5_get();
  public static readonly uint VP6 = ModulePINVOKE.VideoFormat_VP6_get();
  public static readonly uint VP6A = ModulePINVOKE.VideoFormat_VP6A_get();
  public static readonly uint VP8 = ModulePINVOKE.VideoFormat_VP8_get();
  public static readonly uint VP9 = ModulePINVOKE.VideoFormat_VP9_get();
  public static readonly uint VVC = ModulePINVOKE.VideoFormat_VVC_get();
  public static readonly uint Winnov = ModulePINVOKE.VideoFormat_Winnov_get();
  public static readonly uint WMV1 = ModulePINVOKE.VideoFormat_WMV1_get();
  public static readonly uint WMV2 = ModulePINVOKE.VideoFormat_WMV2_get();
  public static readonly uint WMV3 = ModulePINVOKE.VideoFormat_WMV3_get();
  public static readonly uint WMVA = ModulePINVOKE.VideoFormat_WMVA_get();
  public static readonly uint MSS1 = ModulePINVOKE.VideoFormat_MSS1_get();
  public static readonly uint MSS2 = ModulePINVOKE.VideoFormat_MSS2_get();
  public static readonly uint WMVP = ModulePINVOKE.VideoFormat_WMVP_get();
  public static readonly uint WMVPV2 = ModulePINVOKE.VideoFormat_WMVPV2_get();
  public static readonly uint KarlMortonsWorms = ModulePINVOKE.VideoFormat_KarlMortonsWorms_get();
  /// <summary>
  /// Like every other block, each XDCAM value is loaded independently and can be passed to GetName,
  /// GetParentFormat or IsFormat.
  /// </summary>
  public static readonly uint XDCAM = ModulePINVOKE.VideoFormat_XDCAM_get();
  public static readonly uint XDCAM_HD_1080i60 = ModulePINVOKE.VideoFormat_XDCAM_HD_1080i60_get();
  public static readonly uint XDCAM_HD_1080i50 = ModulePINVOKE.VideoFormat_XDCAM_HD_1080i50_get();
  public static readonly uint XDCAM_HD_1080p24 = ModulePINVOKE.VideoFormat_XDCAM_HD_1080p24_get();
  public static readonly uint XDCAM_HD_1080p25 = ModulePINVOKE.VideoFormat_XDCAM_HD_1080p25_get();
  public static readonly uint XDCAM_HD_1080p30 = ModulePINVOKE.VideoFormat_XDCAM_HD_1080p30_get();
  public static readonly uint XDCAM_HD_720p30 = ModulePINVOKE.VideoFormat_XDCAM_HD_720p30_get();
  public static readonly uint XDCAM_HD_720p24 = ModulePINVOKE.VideoFormat_XDCAM_HD_720p24_get();
  public static readonly uint XDCAM_HD_720p25 = ModulePINVOKE.VideoFormat_XDCAM_HD_720p25_get();
  public static readonly uint XDCAM_HD_720p60 = ModulePINVOKE.VideoFormat_XDCAM_HD_720p60_get();
  public static readonly uint XDCAM_HD_720p50 = ModulePINVOKE.VideoFormat_XDCAM_HD_720p50_get();
  public static readonly uint XDCAM_EX_1080i60 = ModulePINVOKE.VideoFormat_XDCAM_EX_1080i60_get();
  public static readonly uint XDCAM_EX_1080i50 = ModulePINVOKE.VideoFormat_XDCAM_EX_1080i50_get();
  public static readonly uint XDCAM_EX_1080p24 = ModulePINVOKE.VideoFormat_XDCAM_EX_1080p24_get();
  public static readonly uint XDCAM_EX_1080p25 = ModulePINVOKE.VideoFormat_XDCAM_EX_1080p25_get();
  public static readonly uint XDCAM_EX_1080p30 = ModulePINVOKE.VideoFormat_XDCAM_EX_1080p30_get();
  public static readonly uint XDCAM_HD422_720p30 = ModulePINVOKE.VideoFormat_XDCAM_HD422_720p30_get();
  public static readonly uint XDCAM_HD422_720p24 = ModulePINVOKE.VideoFormat_XDCAM_HD422_720p24_get();
  public static readonly uint XDCAM_HD422_720p25 = ModulePINVOKE.VideoFormat_XDCAM_HD422_720p25_get();
  public static readonly uint XDCAM_HD422_720p60 = ModulePINVOKE.VideoFormat_XDCAM_HD422_720p60_get();
  public static readonly uint XDCAM_HD422_720p50 = ModulePINVOKE.VideoFormat_XDCAM_HD422_720p50_get();
  public static readonly uint XDCAM_HD422_1080i60 = ModulePINVOKE.VideoFormat_XDCAM_HD422_1080i60_get();
  public static readonly uint XDCAM_HD422_1080i50 = ModulePINVOKE.VideoFormat_XDCAM_HD422_1080i50_get();
  public static readonly uint XDCAM_HD422_1080p24 = ModulePINVOKE.VideoFormat_XDCAM_HD422_1080p24_get();
  public static readonly uint XDCAM_HD422_1080p25 = ModulePINVOKE.VideoFormat_XDCAM_HD422_1080p25_get();
  public static readonly uint XDCAM_HD422_1080p30 = ModulePINVOKE.VideoFormat_XDCAM_HD422_1080p30_get();
  public static readonly uint XDCAM_HD_540p = ModulePINVOKE.VideoFormat_XDCAM_HD_540p_get();
  public static readonly uint XDCAM_HD422_540p = ModulePINVOKE.VideoFormat_XDCAM_HD422_540p_get();
  public static readonly uint XiphTheora = ModulePINVOKE.VideoFormat_XiphTheora_get();
  public static readonly uint XiphTarkin = ModulePINVOKE.VideoFormat_XiphTarkin_get();
  public static readonly uint XPression = ModulePINVOKE.VideoFormat_XPression_get();
  public static readonly uint XvidMPEG4 = ModulePINVOKE.VideoFormat_XvidMPEG4_get();
  public static readonly uint YUV = ModulePINVOKE.VideoFormat_YUV_get();
  /// <summary>
  /// Declared last, so its getter is the final call of type initialization. This class never
  /// assigns or returns it itself; any helper result equal to it comes from the native call.
  /// </summary>
  public static readonly uint Unknown = ModulePINVOKE.VideoFormat_Unknown_get();

  }

}
