/*
 * Exposes a native library to .NET code. Module's methods and properties forward to ModulePINVOKE,
 * then check ModulePINVOKE.SWIGPendingException and throw anything the native side left pending,
 * so native failures reach callers as managed exceptions. Hundreds of static readonly fields copy
 * native constants into managed memory once, when the type is initialized: result codes, integer
 * limits, audio flags and channel layouts, caption service values and frame-rate values. The
 * properties near the top instead query native code on every read. Two nested helpers make no
 * native calls: DebugProperties emits and caches wrapper types that surface parameterless Get
 * methods as properties, and UTF8Marshaler converts strings to and from null-terminated UTF-8 in
 * unmanaged memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{

/// <summary>
/// Static holder for the native surface; it declares no instance members, so callers use it as
/// Module.Name. There is no static constructor, so the runtime runs the field initializers below,
/// in source order, no later than the first read of a static field. A failure in any initializer
/// stops type initialization, and that access and every later use of Module then throw
/// TypeInitializationException.
/// </summary>
public class Module {
  /// <summary>
  /// This is a getter rather than a field, so each read makes a fresh native call and sees whatever
  /// value native code holds at that moment.
  /// </summary>
  public static nint kAlwaysPoisonPointerValue {
    get {
      nint ret = ModulePINVOKE.kAlwaysPoisonPointerValue_get();
      // The native call has already returned when this check runs. If it recorded an exception,
      // that exception is thrown and ret is discarded, so a caller never receives a result from a
      // failed call. The same check follows the native call in each method and property of this
      // class.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern as kAlwaysPoisonPointerValue: a nint straight from native code, re-read on each
  /// access. Nothing here dereferences or validates the address.
  /// </summary>
  public static nint kDebugPoisonOrNullPointerValue {
    get {
      nint ret = ModulePINVOKE.kDebugPoisonOrNullPointerValue_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// RESULT_BASE and the RESULT_GROUP_ values below are each fetched once through their own native
  /// getter and then held as plain ints. They are static readonly rather than const, so they can't
  /// be used as switch case labels or attribute arguments; compare against them with == or if/else
  /// chains instead.
  /// </summary>
  public static readonly int RESULT_BASE = ModulePINVOKE.RESULT_BASE_get();
  public static readonly int RESULT_GROUP_SYSTEM = ModulePINVOKE.RESULT_GROUP_SYSTEM_get();
  public static readonly int RESULT_GROUP_IO = ModulePINVOKE.RESULT_GROUP_IO_get();
  public static readonly int RESULT_GROUP_SOCKET = ModulePINVOKE.RESULT_GROUP_SOCKET_get();
  public static readonly int RESULT_GROUP_URI = ModulePINVOKE.RESULT_GROUP_URI_get();
  public static readonly int RESULT_GROUP_DNS = ModulePINVOKE.RESULT_GROUP_DNS_get();
  public static readonly int RESULT_GROUP_FTP = ModulePINVOKE.RESULT_GROUP_FTP_get();
  public static readonly int RESULT_GROUP_WEB = ModulePINVOKE.RESULT_GROUP_WEB_get();
  public static readonly int RESULT_GROUP_MMS = ModulePINVOKE.RESULT_GROUP_MMS_get();
  public static readonly int RESULT_GROUP_MMS_HTTP = ModulePINVOKE.RESULT_GROUP_MMS_HTTP_get();
  public static readonly int RESULT_GROUP_MMS_RTSP = ModulePINVOKE.RESULT_GROUP_MMS_RTSP_get();
  public static readonly int RESULT_GROUP_AMP = ModulePINVOKE.RESULT_GROUP_AMP_get();
  public static readonly int RESULT_GROUP_AUDIO_PROCESS = ModulePINVOKE.RESULT_GROUP_AUDIO_PROCESS_get();
  public static readonly int RESULT_GROUP_WMA_DECODE = ModulePINVOKE.RESULT_GROUP_WMA_DECODE_get();
  public static readonly int RESULT_GROUP_WMA_ENCODE = ModulePINVOKE.RESULT_GROUP_WMA_ENCODE_get();
  public static readonly int RESULT_GROUP_RTSP = ModulePINVOKE.RESULT_GROUP_RTSP_get();
  public static readonly int RESULT_GROUP_THREADING = ModulePINVOKE.RESULT_GROUP_THREADING_get();
  public static readonly int RESULT_GROUP_DRM_ASF = ModulePINVOKE.RESULT_GROUP_DRM_ASF_get();
  public static readonly int RESULT_GROUP_FILE_IO = ModulePINVOKE.RESULT_GROUP_FILE_IO_get();
  public static readonly int RESULT_GROUP_INDEXER = ModulePINVOKE.RESULT_GROUP_INDEXER_get();
  public static readonly int RESULT_GROUP_VIDEO_PROCESS = ModulePINVOKE.RESULT_GROUP_VIDEO_PROCESS_get();
  public static readonly int RESULT_GROUP_WMV_DECODE = ModulePINVOKE.RESULT_GROUP_WMV_DECODE_get();
  public static readonly int RESULT_GROUP_WMV_ENCODE = ModulePINVOKE.RESULT_GROUP_WMV_ENCODE_get();
  public static readonly int RESULT_GROUP_NVIDIA_NVENC = ModulePINVOKE.RESULT_GROUP_NVIDIA_NVENC_get();
  public static readonly int RESULT_GROUP_AJA_HEVC_ENCODE = ModulePINVOKE.RESULT_GROUP_AJA_HEVC_ENCODE_get();
  public static readonly int RESULT_GROUP_ASF_PARSER = ModulePINVOKE.RESULT_GROUP_ASF_PARSER_get();
  public static readonly int RESULT_GROUP_ASX_PARSER = ModulePINVOKE.RESULT_GROUP_ASX_PARSER_get();
  public static readonly int RESULT_GROUP_MXF_PARSER = ModulePINVOKE.RESULT_GROUP_MXF_PARSER_get();
  public static readonly int RESULT_GROUP_AVI_PARSER = ModulePINVOKE.RESULT_GROUP_AVI_PARSER_get();
  public static readonly int RESULT_GROUP_GXF_PARSER = ModulePINVOKE.RESULT_GROUP_GXF_PARSER_get();
  public static readonly int RESULT_GROUP_VC1_PARSER = ModulePINVOKE.RESULT_GROUP_VC1_PARSER_get();
  public static readonly int RESULT_GROUP_CRYPTO = ModulePINVOKE.RESULT_GROUP_CRYPTO_get();
  public static readonly int RESULT_GROUP_PIPELINE = ModulePINVOKE.RESULT_GROUP_PIPELINE_get();
  public static readonly int RESULT_GROUP_M3U = ModulePINVOKE.RESULT_GROUP_M3U_get();
  public static readonly int RESULT_GROUP_CODEBOOK = ModulePINVOKE.RESULT_GROUP_CODEBOOK_get();
  public static readonly int RESULT_GROUP_METADATA = ModulePINVOKE.RESULT_GROUP_METADATA_get();
  public static readonly int RESULT_GROUP_ASSET = ModulePINVOKE.RESULT_GROUP_ASSET_get();
  /// <summary>
  /// Individual result codes, distinct from the group values above. The conversion, copy and scale
  /// wrappers further down return native ints untranslated, and nothing in this class maps a
  /// returned int onto one of these fields. Any such comparison is left to the caller.
  /// </summary>
  public static readonly int RESULT_OK = ModulePINVOKE.RESULT_OK_get();
  public static readonly int RESULT_FALSE = ModulePINVOKE.RESULT_FALSE_get();
  public static readonly int RESULT_MORE = ModulePINVOKE.RESULT_MORE_get();
  public static readonly int RESULT_EOS = ModulePINVOKE.RESULT_EOS_get();
  public static readonly int RESULT_ERROR = ModulePINVOKE.RESULT_ERROR_get();
  public static readonly int RESULT_NULL_POINTER = ModulePINVOKE.RESULT_NULL_POINTER_get();
  public static readonly int RESULT_OUT_OF_MEMORY = ModulePINVOKE.RESULT_OUT_OF_MEMORY_get();
  public static readonly int RESULT_ARGUMENT_OUT_OF_RANGE = ModulePINVOKE.RESULT_ARGUMENT_OUT_OF_RANGE_get();
  public static readonly int RESULT_ARGUMENT_NULL = ModulePINVOKE.RESULT_ARGUMENT_NULL_get();
  public static readonly int RESULT_NOT_IMPLEMENTED = ModulePINVOKE.RESULT_NOT_IMPLEMENTED_get();
  public static readonly int RESULT_NOT_SUPPORTED = ModulePINVOKE.RESULT_NOT_SUPPORTED_get();
  public static readonly int RESULT_INDEX_OUT_OF_RANGE = ModulePINVOKE.RESULT_INDEX_OUT_OF_RANGE_get();
  public static readonly int RESULT_ARRAY_FULL = ModulePINVOKE.RESULT_ARRAY_FULL_get();
  public static readonly int RESULT_BAD_VERSION_ERR = ModulePINVOKE.RESULT_BAD_VERSION_ERR_get();
  public static readonly int RESULT_BAD_ORDER_ERROR = ModulePINVOKE.RESULT_BAD_ORDER_ERROR_get();
  public static readonly int RESULT_INVALID_OPERATION = ModulePINVOKE.RESULT_INVALID_OPERATION_get();
  public static readonly int RESULT_QUEUE_OVERFLOW = ModulePINVOKE.RESULT_QUEUE_OVERFLOW_get();
  public static readonly int RESULT_QUEUE_UNDERFLOW = ModulePINVOKE.RESULT_QUEUE_UNDERFLOW_get();
  public static readonly int RESULT_TIMEOUT = ModulePINVOKE.RESULT_TIMEOUT_get();
  public static readonly int RESULT_UNEXPECTED = ModulePINVOKE.RESULT_UNEXPECTED_get();
  public static readonly int RESULT_TYPE_MISMATCH = ModulePINVOKE.RESULT_TYPE_MISMATCH_get();
  public static readonly int RESULT_FORMAT_ERROR = ModulePINVOKE.RESULT_FORMAT_ERROR_get();
  public static readonly int RESULT_OVERFLOW = ModulePINVOKE.RESULT_OVERFLOW_get();
  public static readonly int RESULT_CUSTOM_ERROR_MESSAGE = ModulePINVOKE.RESULT_CUSTOM_ERROR_MESSAGE_get();
  public static readonly int RESULT_NOT_FOUND = ModulePINVOKE.RESULT_NOT_FOUND_get();
  public static readonly int RESULT_INVALID_ARGUMENT = ModulePINVOKE.RESULT_INVALID_ARGUMENT_get();
  public static readonly int RESULT_IO_ERROR = ModulePINVOKE.RESULT_IO_ERROR_get();
  public static readonly int RESULT_END_OF_STREAM = ModulePINVOKE.RESULT_END_OF_STREAM_get();
  public static readonly int RESULT_ACCESS_DENIED = ModulePINVOKE.RESULT_ACCESS_DENIED_get();
  public static readonly int RESULT_BAD_FILE_DESCRIPTOR = ModulePINVOKE.RESULT_BAD_FILE_DESCRIPTOR_get();
  public static readonly int RESULT_EXPECTED_END_OF_STREAM = ModulePINVOKE.RESULT_EXPECTED_END_OF_STREAM_get();
  public static readonly int RESULT_TIFO_MISSING_TERM_FRAME = ModulePINVOKE.RESULT_TIFO_MISSING_TERM_FRAME_get();
  public static readonly int RESULT_FILE_NOT_FOUND = ModulePINVOKE.RESULT_FILE_NOT_FOUND_get();
  public static readonly int RESULT_FILE_EXISTS = ModulePINVOKE.RESULT_FILE_EXISTS_get();
  public static readonly int RESULT_PATH_IS_NOT_DIRECTORY = ModulePINVOKE.RESULT_PATH_IS_NOT_DIRECTORY_get();
  public static readonly int RESULT_PATH_IS_DIRECTORY = ModulePINVOKE.RESULT_PATH_IS_DIRECTORY_get();
  public static readonly int RESULT_PATH_NAME_TOO_LONG = ModulePINVOKE.RESULT_PATH_NAME_TOO_LONG_get();
  public static readonly int RESULT_PATH_DOES_NOT_EXIST = ModulePINVOKE.RESULT_PATH_DOES_NOT_EXIST_get();
  public static readonly int RESULT_DISK_FULL = ModulePINVOKE.RESULT_DISK_FULL_get();
  public static readonly int RESULT_NOT_EMPTY = ModulePINVOKE.RESULT_NOT_EMPTY_get();
  public static readonly int RESULT_READ_ONLY = ModulePINVOKE.RESULT_READ_ONLY_get();
  public static readonly int RESULT_SYMBOLIC_LINK = ModulePINVOKE.RESULT_SYMBOLIC_LINK_get();
  public static readonly int RESULT_INVALID_CHARACTERS = ModulePINVOKE.RESULT_INVALID_CHARACTERS_get();
  public static readonly int RESULT_INVALID_BUFFER_TYPE = ModulePINVOKE.RESULT_INVALID_BUFFER_TYPE_get();
  public static readonly int RESULT_BUFFER_TOO_SMALL = ModulePINVOKE.RESULT_BUFFER_TOO_SMALL_get();
  public static readonly int RESULT_DATA_INVALID = ModulePINVOKE.RESULT_DATA_INVALID_get();
  public static readonly int RESULT_MORE_BUFFERS_REQUIRED = ModulePINVOKE.RESULT_MORE_BUFFERS_REQUIRED_get();
  public static readonly int RESULT_INVALID_PROFILE = ModulePINVOKE.RESULT_INVALID_PROFILE_get();
  public static readonly int RESULT_INVALID_DECODER_SPECIFIC_INFO = ModulePINVOKE.RESULT_INVALID_DECODER_SPECIFIC_INFO_get();
  public static readonly int RESULT_BITRATE_OUT_OF_RANGE = ModulePINVOKE.RESULT_BITRATE_OUT_OF_RANGE_get();
  public static readonly int RESULT_OPENCL_ERROR = ModulePINVOKE.RESULT_OPENCL_ERROR_get();
  public static readonly int RESULT_FRAME_SIZE_MISMATCH = ModulePINVOKE.RESULT_FRAME_SIZE_MISMATCH_get();
  public static readonly int RESULT_COMPRESSOR_FAILED = ModulePINVOKE.RESULT_COMPRESSOR_FAILED_get();
  public static readonly int RESULT_DRAINING = ModulePINVOKE.RESULT_DRAINING_get();
  public static readonly int RESULT_NOT_ACCEPTING = ModulePINVOKE.RESULT_NOT_ACCEPTING_get();
  public static readonly int RESULT_INPUT_PROPERTIES_NOT_SET = ModulePINVOKE.RESULT_INPUT_PROPERTIES_NOT_SET_get();
  public static readonly int RESULT_OUTPUT_PROPERTIES_NOT_SET = ModulePINVOKE.RESULT_OUTPUT_PROPERTIES_NOT_SET_get();
  public static readonly int RESULT_NOT_CUDA_SUPPORTED = ModulePINVOKE.RESULT_NOT_CUDA_SUPPORTED_get();
  public static readonly int RESULT_DURATION_EXCEEDED = ModulePINVOKE.RESULT_DURATION_EXCEEDED_get();
  public static readonly int RESULT_NVENC_PRESET_NOT_SUPPORTED = ModulePINVOKE.RESULT_NVENC_PRESET_NOT_SUPPORTED_get();
  public static readonly int RESULT_NVENC_PROFILE_NOT_SUPPORTED = ModulePINVOKE.RESULT_NVENC_PROFILE_NOT_SUPPORTED_get();
  public static readonly int RESULT_AJAHEVC_DEVICE_NOT_FOUND = ModulePINVOKE.RESULT_AJAHEVC_DEVICE_NOT_FOUND_get();
  public static readonly int RESULT_AJAHEVC_DEVICE_BUSY = ModulePINVOKE.RESULT_AJAHEVC_DEVICE_BUSY_get();
  public static readonly int RESULT_BAD_CAPTIONS = ModulePINVOKE.RESULT_BAD_CAPTIONS_get();
  public static readonly int RESULT_UNSUPPORTED_CAPTIONS_SOURCE_RATE = ModulePINVOKE.RESULT_UNSUPPORTED_CAPTIONS_SOURCE_RATE_get();
  public static readonly int RESULT_UNSUPPORTED_CAPTIONS_OUTPUT_RATE = ModulePINVOKE.RESULT_UNSUPPORTED_CAPTIONS_OUTPUT_RATE_get();
  /// <summary>
  /// Integer limits read from native code. Each field's C# type follows its getter's return type:
  /// MAX_UINT20, MAX_UINT24 and MAX_UINT32 are uint, MAX_INT64 is long and MAX_UINT64 is ulong.
  /// Comparing a uint field with an int makes C# widen both operands to long. A ulong can't be
  /// compared with a signed int variable at all without an explicit cast.
  /// </summary>
  public static readonly int MAX_INT8 = ModulePINVOKE.MAX_INT8_get();
  public static readonly int MIN_INT8 = ModulePINVOKE.MIN_INT8_get();
  public static readonly int MAX_UINT8 = ModulePINVOKE.MAX_UINT8_get();
  public static readonly int MAX_INT16 = ModulePINVOKE.MAX_INT16_get();
  public static readonly int MIN_INT16 = ModulePINVOKE.MIN_INT16_get();
  public static readonly int MAX_UINT16 = ModulePINVOKE.MAX_UINT16_get();
  public static readonly int MAX_INT20 = ModulePINVOKE.MAX_INT20_get();
  public static readonly int MIN_INT20 = ModulePINVOKE.MIN_INT20_get();
  public static readonly uint MAX_UINT20 = ModulePINVOKE.MAX_UINT20_get();
  public static readonly int MAX_INT24 = ModulePINVOKE.MAX_INT24_get();
  public static readonly int MIN_INT24 = ModulePINVOKE.MIN_INT24_get();
  public static readonly uint MAX_UINT24 = ModulePINVOKE.MAX_UINT24_get();
  public static readonly int MAX_INT32 = ModulePINVOKE.MAX_INT32_get();
  public static readonly int MIN_INT32 = ModulePINVOKE.MIN_INT32_get();
  public static readonly uint MAX_UINT32 = ModulePINVOKE.MAX_UINT32_get();
  public static readonly long MAX_INT64 = ModulePINVOKE.MAX_INT64_get();
  public static readonly ulong MAX_UINT64 = ModulePINVOKE.MAX_UINT64_get();
  /// <summary>
  /// Held as managed strings for the life of the process. They are assigned once, so a later change
  /// on the native side doesn't reach these fields.
  /// </summary>
  public static readonly string DIB_COMPANY_NAME = ModulePINVOKE.DIB_COMPANY_NAME_get();
  public static readonly string DIB_PRODUCT_NAME = ModulePINVOKE.DIB_PRODUCT_NAME_get();
  /// <summary>
  /// Crypto and indexer result codes sit apart from the main RESULT_ block but are read and held in
  /// the same way as the others.
  /// </summary>
  public static readonly int RESULT_CRYPTO_ERROR = ModulePINVOKE.RESULT_CRYPTO_ERROR_get();
  public static readonly int RESULT_CRYPTO_INVALID_KEY_SIZE = ModulePINVOKE.RESULT_CRYPTO_INVALID_KEY_SIZE_get();
  public static readonly int RESULT_BEYOND_INDEXER_PROGRESS = ModulePINVOKE.RESULT_BEYOND_INDEXER_PROGRESS_get();
  public static readonly int RESULT_BEYOND_END_OF_SAMPLES = ModulePINVOKE.RESULT_BEYOND_END_OF_SAMPLES_get();
  /// <summary>
  /// Capacity figures from native code. Nothing in this class checks a count against any of them.
  /// </summary>
  public static readonly int MAX_MPEG2_LANGUAGES = ModulePINVOKE.MAX_MPEG2_LANGUAGES_get();
  public static readonly int MAX_MPEG4_COMPATIBLE_BRANDS = ModulePINVOKE.MAX_MPEG4_COMPATIBLE_BRANDS_get();
  public static readonly int MAX_MPEG4_TRACKS = ModulePINVOKE.MAX_MPEG4_TRACKS_get();
  public static readonly int MAX_MPEG4_TRACK_IDENTIFIERS = ModulePINVOKE.MAX_MPEG4_TRACK_IDENTIFIERS_get();
  public static readonly int MAX_MPEG4_TRACK_REFERENCE_TYPES = ModulePINVOKE.MAX_MPEG4_TRACK_REFERENCE_TYPES_get();
  /// <summary>
  /// Typed as plain ints rather than an enum, so the compiler won't stop a format flag from being
  /// mixed with a channel label, layout tag or any other int in this class.
  /// </summary>
  public static readonly int kAudioFormatFlagIsFloat = ModulePINVOKE.kAudioFormatFlagIsFloat_get();
  public static readonly int kAudioFormatFlagIsBigEndian = ModulePINVOKE.kAudioFormatFlagIsBigEndian_get();
  public static readonly int kAudioFormatFlagIsSignedInteger = ModulePINVOKE.kAudioFormatFlagIsSignedInteger_get();
  public static readonly int kAudioFormatFlagIsPacked = ModulePINVOKE.kAudioFormatFlagIsPacked_get();
  public static readonly int kAudioFormatFlagIsAlignedHigh = ModulePINVOKE.kAudioFormatFlagIsAlignedHigh_get();
  public static readonly int kAudioFormatFlagIsNonInterleaved = ModulePINVOKE.kAudioFormatFlagIsNonInterleaved_get();
  public static readonly int kAudioFormatFlagIsNonMixable = ModulePINVOKE.kAudioFormatFlagIsNonMixable_get();
  public static readonly int kAudioFormatFlagsAreAllClear = ModulePINVOKE.kAudioFormatFlagsAreAllClear_get();
  public static readonly int kLinearPCMFormatFlagIsFloat = ModulePINVOKE.kLinearPCMFormatFlagIsFloat_get();
  public static readonly int kLinearPCMFormatFlagIsBigEndian = ModulePINVOKE.kLinearPCMFormatFlagIsBigEndian_get();
  public static readonly int kLinearPCMFormatFlagIsSignedInteger = ModulePINVOKE.kLinearPCMFormatFlagIsSignedInteger_get();
  public static readonly int kLinearPCMFormatFlagIsPacked = ModulePINVOKE.kLinearPCMFormatFlagIsPacked_get();
  public static readonly int kLinearPCMFormatFlagIsAlignedHigh = ModulePINVOKE.kLinearPCMFormatFlagIsAlignedHigh_get();
  public static readonly int kLinearPCMFormatFlagIsNonInterleaved = ModulePINVOKE.kLinearPCMFormatFlagIsNonInterleaved_get();
  public static readonly int kLinearPCMFormatFlagIsNonMixable = ModulePINVOKE.kLinearPCMFormatFlagIsNonMixable_get();
  public static readonly int kLinearPCMFormatFlagsSampleFractionShift = ModulePINVOKE.kLinearPCMFormatFlagsSampleFractionShift_get();
  public static readonly int kLinearPCMFormatFlagsSampleFractionMask = ModulePINVOKE.kLinearPCMFormatFlagsSampleFractionMask_get();
  public static readonly int kLinearPCMFormatFlagsAreAllClear = ModulePINVOKE.kLinearPCMFormatFlagsAreAllClear_get();
  public static readonly int kAppleLosslessFormatFlag_16BitSourceData = ModulePINVOKE.kAppleLosslessFormatFlag_16BitSourceData_get();
  public static readonly int kAppleLosslessFormatFlag_20BitSourceData = ModulePINVOKE.kAppleLosslessFormatFlag_20BitSourceData_get();
  public static readonly int kAppleLosslessFormatFlag_24BitSourceData = ModulePINVOKE.kAppleLosslessFormatFlag_24BitSourceData_get();
  public static readonly int kAppleLosslessFormatFlag_32BitSourceData = ModulePINVOKE.kAppleLosslessFormatFlag_32BitSourceData_get();
  /// <summary>
  /// Channel layout tags. Like every group here, they are separate readonly ints with no enum
  /// around them, so turning a tag value returned by native code back into a name needs reflection
  /// over Module or a table the caller builds.
  /// </summary>
  public static readonly int kAudioChannelLayoutTag_UseChannelDescriptions = ModulePINVOKE.kAudioChannelLayoutTag_UseChannelDescriptions_get();
  public static readonly int kAudioChannelLayoutTag_UseChannelBitmap = ModulePINVOKE.kAudioChannelLayoutTag_UseChannelBitmap_get();
  public static readonly int kAudioChannelLayoutTag_Mono = ModulePINVOKE.kAudioChannelLayoutTag_Mono_get();
  public static readonly int kAudioChannelLayoutTag_Stereo = ModulePINVOKE.kAudioChannelLayoutTag_Stereo_get();
  public static readonly int kAudioChannelLayoutTag_StereoHeadphones = ModulePINVOKE.kAudioChannelLayoutTag_StereoHeadphones_get();
  public static readonly int kAudioChannelLayoutTag_MatrixStereo = ModulePINVOKE.kAudioChannelLayoutTag_MatrixStereo_get();
  public static readonly int kAudioChannelLayoutTag_MidSide = ModulePINVOKE.kAudioChannelLayoutTag_MidSide_get();
  public static readonly int kAudioChannelLayoutTag_XY = ModulePINVOKE.kAudioChannelLayoutTag_XY_get();
  public static readonly int kAudioChannelLayoutTag_Binaural = ModulePINVOKE.kAudioChannelLayoutTag_Binaural_get();
  public static readonly int kAudioChannelLayoutTag_Quadraphonic = ModulePINVOKE.kAudioChannelLayoutTag_Quadraphonic_get();
  public static readonly int kAudioChannelLayoutTag_Pentagonal = ModulePINVOKE.kAudioChannelLayoutTag_Pentagonal_get();
  public static readonly int kAudioChannelLayoutTag_Hexagonal = ModulePINVOKE.kAudioChannelLayoutTag_Hexagonal_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_3_0_A = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_3_0_A_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_3_0_B = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_3_0_B_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_4_0_A = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_4_0_A_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_4_0_B = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_4_0_B_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_5_0_A = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_5_0_A_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_5_0_B = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_5_0_B_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_5_0_C = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_5_0_C_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_5_0_D = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_5_0_D_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_5_1_A = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_5_1_A_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_5_1_B = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_5_1_B_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_5_1_C = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_5_1_C_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_5_1_D = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_5_1_D_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_6_1_A = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_6_1_A_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_7_1_A = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_7_1_A_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_7_1_B = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_7_1_B_get();
  public static readonly int kAudioChannelLayoutTag_MPEG_7_1_C = ModulePINVOKE.kAudioChannelLayoutTag_MPEG_7_1_C_get();
  public static readonly int kAudioChannelLayoutTag_Emagic_Default_7_1 = ModulePINVOKE.kAudioChannelLayoutTag_Emagic_Default_7_1_get();
  public static readonly int kAudioChannelLayoutTag_ITU_2_1 = ModulePINVOKE.kAudioChannelLayoutTag_ITU_2_1_get();
  public static readonly int kAudioChannelLayoutTag_ITU_2_2 = ModulePINVOKE.kAudioChannelLayoutTag_ITU_2_2_get();
  public static readonly int kAudioChannelLayoutTag_DVD_4 = ModulePINVOKE.kAudioChannelLayoutTag_DVD_4_get();
  public static readonly int kAudioChannelLayoutTag_DVD_5 = ModulePINVOKE.kAudioChannelLayoutTag_DVD_5_get();
  public static readonly int kAudioChannelLayoutTag_DVD_6 = ModulePINVOKE.kAudioChannelLayoutTag_DVD_6_get();
  public static readonly int kAudioChannelLayoutTag_DVD_10 = ModulePINVOKE.kAudioChannelLayoutTag_DVD_10_get();
  public static readonly int kAudioChannelLayoutTag_DVD_11 = ModulePINVOKE.kAudioChannelLayoutTag_DVD_11_get();
  public static readonly int kAudioChannelLayoutTag_DVD_18 = ModulePINVOKE.kAudioChannelLayoutTag_DVD_18_get();
  public static readonly int kAudioChannelLayoutTag_AudioUnit_6_0 = ModulePINVOKE.kAudioChannelLayoutTag_AudioUnit_6_0_get();
  public static readonly int kAudioChannelLayoutTag_AudioUnit_7_0 = ModulePINVOKE.kAudioChannelLayoutTag_AudioUnit_7_0_get();
  public static readonly int kAudioChannelLayoutTag_AAC_6_0 = ModulePINVOKE.kAudioChannelLayoutTag_AAC_6_0_get();
  public static readonly int kAudioChannelLayoutTag_AAC_6_1 = ModulePINVOKE.kAudioChannelLayoutTag_AAC_6_1_get();
  public static readonly int kAudioChannelLayoutTag_AAC_7_0 = ModulePINVOKE.kAudioChannelLayoutTag_AAC_7_0_get();
  public static readonly int kAudioChannelLayoutTag_AAC_Octagonal = ModulePINVOKE.kAudioChannelLayoutTag_AAC_Octagonal_get();
  public static readonly int kAudioChannelLayoutTag_DiscreteInOrder = ModulePINVOKE.kAudioChannelLayoutTag_DiscreteInOrder_get();
  /// <summary>
  /// Channel labels. Each one, including the sixteen Discrete_ entries numbered 0 to 15, comes from
  /// its own native getter. No arithmetic relation between neighbouring labels is assumed or
  /// computed here.
  /// </summary>
  public static readonly int kAudioChannelLabel_Unknown = ModulePINVOKE.kAudioChannelLabel_Unknown_get();
  public static readonly int kAudioChannelLabel_Unused = ModulePINVOKE.kAudioChannelLabel_Unused_get();
  public static readonly int kAudioChannelLabel_UseCoordinates = ModulePINVOKE.kAudioChannelLabel_UseCoordinates_get();
  public static readonly int kAudioChannelLabel_Left = ModulePINVOKE.kAudioChannelLabel_Left_get();
  public static readonly int kAudioChannelLabel_Right = ModulePINVOKE.kAudioChannelLabel_Right_get();
  public static readonly int kAudioChannelLabel_Center = ModulePINVOKE.kAudioChannelLabel_Center_get();
  public static readonly int kAudioChannelLabel_LFEScreen = ModulePINVOKE.kAudioChannelLabel_LFEScreen_get();
  public static readonly int kAudioChannelLabel_LeftSurround = ModulePINVOKE.kAudioChannelLabel_LeftSurround_get();
  public static readonly int kAudioChannelLabel_RightSurround = ModulePINVOKE.kAudioChannelLabel_RightSurround_get();
  public static readonly int kAudioChannelLabel_LeftCenter = ModulePINVOKE.kAudioChannelLabel_LeftCenter_get();
  public static readonly int kAudioChannelLabel_RightCenter = ModulePINVOKE.kAudioChannelLabel_RightCenter_get();
  public static readonly int kAudioChannelLabel_CenterSurround = ModulePINVOKE.kAudioChannelLabel_CenterSurround_get();
  public static readonly int kAudioChannelLabel_LeftSurroundDirect = ModulePINVOKE.kAudioChannelLabel_LeftSurroundDirect_get();
  public static readonly int kAudioChannelLabel_RightSurroundDirect = ModulePINVOKE.kAudioChannelLabel_RightSurroundDirect_get();
  public static readonly int kAudioChannelLabel_TopCenterSurround = ModulePINVOKE.kAudioChannelLabel_TopCenterSurround_get();
  public static readonly int kAudioChannelLabel_VerticalHeightLeft = ModulePINVOKE.kAudioChannelLabel_VerticalHeightLeft_get();
  public static readonly int kAudioChannelLabel_VerticalHeightCenter = ModulePINVOKE.kAudioChannelLabel_VerticalHeightCenter_get();
  public static readonly int kAudioChannelLabel_VerticalHeightRight = ModulePINVOKE.kAudioChannelLabel_VerticalHeightRight_get();
  public static readonly int kAudioChannelLabel_TopBackLeft = ModulePINVOKE.kAudioChannelLabel_TopBackLeft_get();
  public static readonly int kAudioChannelLabel_TopBackCenter = ModulePINVOKE.kAudioChannelLabel_TopBackCenter_get();
  public static readonly int kAudioChannelLabel_TopBackRight = ModulePINVOKE.kAudioChannelLabel_TopBackRight_get();
  public static readonly int kAudioChannelLabel_RearSurroundLeft = ModulePINVOKE.kAudioChannelLabel_RearSurroundLeft_get();
  public static readonly int kAudioChannelLabel_RearSurroundRight = ModulePINVOKE.kAudioChannelLabel_RearSurroundRight_get();
  public static readonly int kAudioChannelLabel_LeftWide = ModulePINVOKE.kAudioChannelLabel_LeftWide_get();
  public static readonly int kAudioChannelLabel_RightWide = ModulePINVOKE.kAudioChannelLabel_RightWide_get();
  public static readonly int kAudioChannelLabel_LFE2 = ModulePINVOKE.kAudioChannelLabel_LFE2_get();
  public static readonly int kAudioChannelLabel_LeftTotal = ModulePINVOKE.kAudioChannelLabel_LeftTotal_get();
  public static readonly int kAudioChannelLabel_RightTotal = ModulePINVOKE.kAudioChannelLabel_RightTotal_get();
  public static readonly int kAudioChannelLabel_HearingImpaired = ModulePINVOKE.kAudioChannelLabel_HearingImpaired_get();
  public static readonly int kAudioChannelLabel_Narration = ModulePINVOKE.kAudioChannelLabel_Narration_get();
  public static readonly int kAudioChannelLabel_Mono = ModulePINVOKE.kAudioChannelLabel_Mono_get();
  public static readonly int kAudioChannelLabel_DialogCentricMix = ModulePINVOKE.kAudioChannelLabel_DialogCentricMix_get();
  public static readonly int kAudioChannelLabel_CenterSurroundDirect = ModulePINVOKE.kAudioChannelLabel_CenterSurroundDirect_get();
  public static readonly int kAudioChannelLabel_Discrete_0 = ModulePINVOKE.kAudioChannelLabel_Discrete_0_get();
  public static readonly int kAudioChannelLabel_Discrete_1 = ModulePINVOKE.kAudioChannelLabel_Discrete_1_get();
  public static readonly int kAudioChannelLabel_Discrete_2 = ModulePINVOKE.kAudioChannelLabel_Discrete_2_get();
  public static readonly int kAudioChannelLabel_Discrete_3 = ModulePINVOKE.kAudioChannelLabel_Discrete_3_get();
  public static readonly int kAudioChannelLabel_Discrete_4 = ModulePINVOKE.kAudioChannelLabel_Discrete_4_get();
  public static readonly int kAudioChannelLabel_Discrete_5 = ModulePINVOKE.kAudioChannelLabel_Discrete_5_get();
  public static readonly int kAudioChannelLabel_Discrete_6 = ModulePINVOKE.kAudioChannelLabel_Discrete_6_get();
  public static readonly int kAudioChannelLabel_Discrete_7 = ModulePINVOKE.kAudioChannelLabel_Discrete_7_get();
  public static readonly int kAudioChannelLabel_Discrete_8 = ModulePINVOKE.kAudioChannelLabel_Discrete_8_get();
  public static readonly int kAudioChannelLabel_Discrete_9 = ModulePINVOKE.kAudioChannelLabel_Discrete_9_get();
  public static readonly int kAudioChannelLabel_Discrete_10 = ModulePINVOKE.kAudioChannelLabel_Discrete_10_get();
  public static readonly int kAudioChannelLabel_Discrete_11 = ModulePINVOKE.kAudioChannelLabel_Discrete_11_get();
  public static readonly int kAudioChannelLabel_Discrete_12 = ModulePINVOKE.kAudioChannelLabel_Discrete_12_get();
  public static readonly int kAudioChannelLabel_Discrete_13 = ModulePINVOKE.kAudioChannelLabel_Discrete_13_get();
  public static readonly int kAudioChannelLabel_Discrete_14 = ModulePINVOKE.kAudioChannelLabel_Discrete_14_get();
  public static readonly int kAudioChannelLabel_Discrete_15 = ModulePINVOKE.kAudioChannelLabel_Discrete_15_get();
  public static readonly int kAudioChannelFlags_AllOff = ModulePINVOKE.kAudioChannelFlags_AllOff_get();
  public static readonly int kAudioChannelFlags_RectangularCoordinates = ModulePINVOKE.kAudioChannelFlags_RectangularCoordinates_get();
  public static readonly int kAudioChannelFlags_SphericalCoordinates = ModulePINVOKE.kAudioChannelFlags_SphericalCoordinates_get();
  public static readonly int kAudioChannelFlags_Meters = ModulePINVOKE.kAudioChannelFlags_Meters_get();
  /// <summary>
  /// Channel bits form a separate group from the labels above. A label and the bit with the same
  /// speaker name are fetched by different getters, and nothing here maps one to the other.
  /// </summary>
  public static readonly int kAudioChannelBit_Left = ModulePINVOKE.kAudioChannelBit_Left_get();
  public static readonly int kAudioChannelBit_Right = ModulePINVOKE.kAudioChannelBit_Right_get();
  public static readonly int kAudioChannelBit_Center = ModulePINVOKE.kAudioChannelBit_Center_get();
  public static readonly int kAudioChannelBit_LFEScreen = ModulePINVOKE.kAudioChannelBit_LFEScreen_get();
  public static readonly int kAudioChannelBit_LeftSurround = ModulePINVOKE.kAudioChannelBit_LeftSurround_get();
  public static readonly int kAudioChannelBit_RightSurround = ModulePINVOKE.kAudioChannelBit_RightSurround_get();
  public static readonly int kAudioChannelBit_LeftCenter = ModulePINVOKE.kAudioChannelBit_LeftCenter_get();
  public static readonly int kAudioChannelBit_RightCenter = ModulePINVOKE.kAudioChannelBit_RightCenter_get();
  public static readonly int kAudioChannelBit_CenterSurround = ModulePINVOKE.kAudioChannelBit_CenterSurround_get();
  public static readonly int kAudioChannelBit_LeftSurroundDirect = ModulePINVOKE.kAudioChannelBit_LeftSurroundDirect_get();
  public static readonly int kAudioChannelBit_RightSurroundDirect = ModulePINVOKE.kAudioChannelBit_RightSurroundDirect_get();
  public static readonly int kAudioChannelBit_TopCenterSurround = ModulePINVOKE.kAudioChannelBit_TopCenterSurround_get();
  public static readonly int kAudioChannelBit_VerticalHeightLeft = ModulePINVOKE.kAudioChannelBit_VerticalHeightLeft_get();
  public static readonly int kAudioChannelBit_VerticalHeightCenter = ModulePINVOKE.kAudioChannelBit_VerticalHeightCenter_get();
  public static readonly int kAudioChannelBit_VerticalHeightRight = ModulePINVOKE.kAudioChannelBit_VerticalHeightRight_get();
  public static readonly int kAudioChannelBit_TopBackLeft = ModulePINVOKE.kAudioChannelBit_TopBackLeft_get();
  public static readonly int kAudioChannelBit_TopBackCenter = ModulePINVOKE.kAudioChannelBit_TopBackCenter_get();
  public static readonly int kAudioChannelBit_TopBackRight = ModulePINVOKE.kAudioChannelBit_TopBackRight_get();
  /// <summary>
  /// Byte sizes supplied by native code. No managed struct in this class is measured or checked
  /// against them.
  /// </summary>
  public static readonly int SIZEOF_MPEG4_SOUND_DESCRIPTION = ModulePINVOKE.SIZEOF_MPEG4_SOUND_DESCRIPTION_get();
  public static readonly int SIZEOF_MPEG4_SOUND_DESCRIPTION_V1 = ModulePINVOKE.SIZEOF_MPEG4_SOUND_DESCRIPTION_V1_get();
  public static readonly int SIZEOF_MPEG4_SOUND_DESCRIPTION_V2 = ModulePINVOKE.SIZEOF_MPEG4_SOUND_DESCRIPTION_V2_get();
  public static readonly int MAX_INDEXER_TRACKS = ModulePINVOKE.MAX_INDEXER_TRACKS_get();
  public static readonly int BUFFER_POOL_SIZE = ModulePINVOKE.BUFFER_POOL_SIZE_get();
  /// <summary>
  /// CIEM_ file-type values come first, then the input and output service values.
  /// CIEM_FILE_TYPE_UNKNOWN has its own native value and is not assumed to be zero.
  /// </summary>
  public static readonly int CIEM_FILE_TYPE_UNKNOWN = ModulePINVOKE.CIEM_FILE_TYPE_UNKNOWN_get();
  public static readonly int CIEM_FILE_TYPE_ULT = ModulePINVOKE.CIEM_FILE_TYPE_ULT_get();
  public static readonly int CIEM_FILE_TYPE_MCC = ModulePINVOKE.CIEM_FILE_TYPE_MCC_get();
  public static readonly int CIEM_FILE_TYPE_SCC = ModulePINVOKE.CIEM_FILE_TYPE_SCC_get();
  public static readonly int T_IN_SVC_OFF = ModulePINVOKE.T_IN_SVC_OFF_get();
  public static readonly int T_IN_SVC_CC1 = ModulePINVOKE.T_IN_SVC_CC1_get();
  public static readonly int T_IN_SVC_CC2 = ModulePINVOKE.T_IN_SVC_CC2_get();
  public static readonly int T_IN_SVC_CC3 = ModulePINVOKE.T_IN_SVC_CC3_get();
  public static readonly int T_IN_SVC_CC4 = ModulePINVOKE.T_IN_SVC_CC4_get();
  public static readonly int T_OUT_SVC_1 = ModulePINVOKE.T_OUT_SVC_1_get();
  public static readonly int T_OUT_SVC_2 = ModulePINVOKE.T_OUT_SVC_2_get();
  public static readonly int T_OUT_SVC_3 = ModulePINVOKE.T_OUT_SVC_3_get();
  public static readonly int T_OUT_SVC_4 = ModulePINVOKE.T_OUT_SVC_4_get();
  public static readonly int T_OUT_SVC_5 = ModulePINVOKE.T_OUT_SVC_5_get();
  public static readonly int T_OUT_SVC_6 = ModulePINVOKE.T_OUT_SVC_6_get();
  /// <summary>
  /// T_OUT_MAX_SVC is read from native code like its neighbours. It is not derived here from the
  /// six T_OUT_SVC_ fields above it.
  /// </summary>
  public static readonly int T_OUT_MAX_SVC = ModulePINVOKE.T_OUT_MAX_SVC_get();
  /// <summary>
  /// Frame-rate values are opaque ints fetched from native code. No rate is computed from them
  /// anywhere in this class.
  /// </summary>
  public static readonly int VID_FRAME_RATE_23 = ModulePINVOKE.VID_FRAME_RATE_23_get();
  public static readonly int VID_FRAME_RATE_24 = ModulePINVOKE.VID_FRAME_RATE_24_get();
  public static readonly int VID_FRAME_RATE_25 = ModulePINVOKE.VID_FRAME_RATE_25_get();
  public static readonly int VID_FRAME_RATE_29 = ModulePINVOKE.VID_FRAME_RATE_29_get();
  public static readonly int VID_FRAME_RATE_30 = ModulePINVOKE.VID_FRAME_RATE_30_get();
  public static readonly int VID_FRAME_RATE_50 = ModulePINVOKE.VID_FRAME_RATE_50_get();
  public static readonly int VID_FRAME_RATE_59 = ModulePINVOKE.VID_FRAME_RATE_59_get();
  public static readonly int VID_FRAME_RATE_60 = ModulePINVOKE.VID_FRAME_RATE_60_get();
  /// <summary>
  /// A second, smaller family of error values alongside RESULT_. Nothing here relates ERR_NONE to
  /// RESULT_OK, so check which family a given native call uses before comparing.
  /// </summary>
  public static readonly int ERR_NONE = ModulePINVOKE.ERR_NONE_get();
  public static readonly int ERR_IMPORTING_FILE = ModulePINVOKE.ERR_IMPORTING_FILE_get();
  public static readonly int ERR_INVALID_ULT_HEADER = ModulePINVOKE.ERR_INVALID_ULT_HEADER_get();
  public static readonly int ERR_INVALID_ULT = ModulePINVOKE.ERR_INVALID_ULT_get();
  public static readonly int ERR_EXPORTING = ModulePINVOKE.ERR_EXPORTING_get();
  /// <summary>
  /// Taken from native code rather than from any .NET constant, so it holds the native side's
  /// value.
  /// </summary>
  public static readonly int MAX_PATH = ModulePINVOKE.MAX_PATH_get();
  public static readonly int CAP_MAX_COOKED = ModulePINVOKE.CAP_MAX_COOKED_get();
  /// <summary>
  /// Tick counts per frame for each frame-rate name, then a per-field figure and the CC count
  /// factors. These are the only timing values exposed, and this class does no tick arithmetic with
  /// them.
  /// </summary>
  public static readonly int kTicksPerFrame23 = ModulePINVOKE.kTicksPerFrame23_get();
  public static readonly int kTicksPerFrame24 = ModulePINVOKE.kTicksPerFrame24_get();
  public static readonly int kTicksPerFrame25 = ModulePINVOKE.kTicksPerFrame25_get();
  public static readonly int kTicksPerFrame29 = ModulePINVOKE.kTicksPerFrame29_get();
  public static readonly int kTicksPerFrame30 = ModulePINVOKE.kTicksPerFrame30_get();
  public static readonly int kTicksPerFrame50 = ModulePINVOKE.kTicksPerFrame50_get();
  public static readonly int kTicksPerFrame59 = ModulePINVOKE.kTicksPerFrame59_get();
  public static readonly int kTicksPerFrame60 = ModulePINVOKE.kTicksPerFrame60_get();
  public static readonly int kTicksPerField608 = ModulePINVOKE.kTicksPerField608_get();
  public static readonly int kCCcountsPerTickNTSC = ModulePINVOKE.kCCcountsPerTickNTSC_get();
  public static readonly int kCCcountsPerTickPAL = ModulePINVOKE.kCCcountsPerTickPAL_get();
  public static readonly int kCCcountsPerTickDivider = ModulePINVOKE.kCCcountsPerTickDivider_get();
  public static readonly int CACHE_STREAM_CC1 = ModulePINVOKE.CACHE_STREAM_CC1_get();
  public static readonly int CACHE_STREAM_CC2 = ModulePINVOKE.CACHE_STREAM_CC2_get();
  public static readonly int CACHE_STREAM_CC3 = ModulePINVOKE.CACHE_STREAM_CC3_get();
  public static readonly int CACHE_STREAM_CC4 = ModulePINVOKE.CACHE_STREAM_CC4_get();
  public static readonly int CACHE_STREAM_T1 = ModulePINVOKE.CACHE_STREAM_T1_get();
  public static readonly int CACHE_STREAM_T2 = ModulePINVOKE.CACHE_STREAM_T2_get();
  public static readonly int CACHE_STREAM_T3 = ModulePINVOKE.CACHE_STREAM_T3_get();
  public static readonly int CACHE_STREAM_T4 = ModulePINVOKE.CACHE_STREAM_T4_get();
  public static readonly int CACHE_STREAM_XDS = ModulePINVOKE.CACHE_STREAM_XDS_get();
  /// <summary>
  /// CACHE_MAX_STREAMS and CACHE_MAX_STREAMS_XDS are two separate native values. Neither is
  /// computed here from the CACHE_STREAM_ fields above.
  /// </summary>
  public static readonly int CACHE_MAX_STREAMS = ModulePINVOKE.CACHE_MAX_STREAMS_get();
  public static readonly int CACHE_MAX_STREAMS_XDS = ModulePINVOKE.CACHE_MAX_STREAMS_XDS_get();

  /// <summary>
  /// Each build-information call goes to native code on every invocation and nothing is cached.
  /// Callers that read these repeatedly can keep the result themselves.
  /// </summary>
  public static bool IsDebugBuild() {
    bool ret = ModulePINVOKE.IsDebugBuild();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns whatever string ModulePINVOKE hands back. The wrapper adds only the pending-exception
  /// check, so a null result passes through untouched.
  /// </summary>
  public static string GetRevision() {
    string ret = ModulePINVOKE.GetRevision();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string GetBuildNumber() {
    string ret = ModulePINVOKE.GetBuildNumber();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string GetBranch() {
    string ret = ModulePINVOKE.GetBranch();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string GetDate() {
    string ret = ModulePINVOKE.GetDate();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string GetTime() {
    string ret = ModulePINVOKE.GetTime();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A native function pointer that can be both set and read. The setter unwraps value with getCPtr
  /// before passing it to native code. The getter wraps whatever address native code holds.
  /// </summary>
  public static SWIGTYPE_p_f_Obratia__Dib____vp128__p_void InventoryDecrypt {
    set {
      ModulePINVOKE.InventoryDecrypt_set(SWIGTYPE_p_f_Obratia__Dib____vp128__p_void.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.InventoryDecrypt_get();
      // A zero address becomes null instead of a wrapper. Otherwise a new wrapper object is
      // created on every read, so two reads give distinct objects even when native code holds the
      // same pointer.
      SWIGTYPE_p_f_Obratia__Dib____vp128__p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_Obratia__Dib____vp128__p_void(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Sample readers pass the raw address straight to native code, with no null or bounds check
  /// here. The garbage collector doesn't track a nint, so the memory behind it must stay allocated
  /// until the call returns, and stay pinned if it belongs to a managed array.
  /// </summary>
  public static int GetSampleUInt8(nint data) {
    int ret = ModulePINVOKE.GetSampleUInt8(data);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetSampleInt8(nint data) {
    int ret = ModulePINVOKE.GetSampleInt8(data);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Big and Little variants differ only in which native routine they call. Both receive the
  /// same unadjusted pointer, and the wrapper does no byte swapping of its own.
  /// </summary>
  public static int GetSampleInt16Big(nint data) {
    int ret = ModulePINVOKE.GetSampleInt16Big(data);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetSampleInt16Little(nint data) {
    int ret = ModulePINVOKE.GetSampleInt16Little(data);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetSampleInt24Big(nint data) {
    int ret = ModulePINVOKE.GetSampleInt24Big(data);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writers mirror the readers: value is an int whatever the sample width, and nothing here clamps
  /// or range-checks it before the native call.
  /// </summary>
  public static void PutSampleInt16(nint data, int value) {
    ModulePINVOKE.PutSampleInt16(data, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void PutSampleInt16Little(nint data, int value) {
    ModulePINVOKE.PutSampleInt16Little(data, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void PutSampleInt16Big(nint data, int value) {
    ModulePINVOKE.PutSampleInt16Big(data, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static int GetSampleInt24Little(nint data) {
    int ret = ModulePINVOKE.GetSampleInt24Little(data);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// There are three 24-bit writers, one without an order suffix. Each reaches its own native entry
  /// point, and this class doesn't route the unsuffixed one to either ordered variant.
  /// </summary>
  public static void PutSampleInt24(nint data, int value) {
    ModulePINVOKE.PutSampleInt24(data, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void PutSampleInt24Little(nint data, int value) {
    ModulePINVOKE.PutSampleInt24Little(data, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void PutSampleInt24Big(nint data, int value) {
    ModulePINVOKE.PutSampleInt24Big(data, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only a little-endian 32-bit writer is exposed here, while the readers just below come in both
  /// Big and Little forms.
  /// </summary>
  public static void PutSampleInt32Little(nint data, int value) {
    ModulePINVOKE.PutSampleInt32Little(data, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static int GetSampleInt32Big(nint data) {
    int ret = ModulePINVOKE.GetSampleInt32Big(data);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetSampleInt32Little(nint data) {
    int ret = ModulePINVOKE.GetSampleInt32Little(data);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float and double readers return the native value unconverted. This class has no matching float
  /// or double writer.
  /// </summary>
  public static float GetSampleFloat(nint data) {
    float ret = ModulePINVOKE.GetSampleFloat(data);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static double GetSampleDouble(nint data) {
    double ret = ModulePINVOKE.GetSampleDouble(data);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Further 16- and 24-bit writers with their own native entry points, separate from the
  /// PutSampleInt ones above.
  /// </summary>
  public static void PutSample16(nint data, int value) {
    ModulePINVOKE.PutSample16(data, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void PutSample24(nint data, int value) {
    ModulePINVOKE.PutSample24(data, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Message-type identifiers, read as uint on each access. They have getters only, so assigning to
  /// them from managed code won't compile.
  /// </summary>
  public static uint Sony9PinDeviceMessageType {
    get {
      uint ret = ModulePINVOKE.Sony9PinDeviceMessageType_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint FlashMessageType {
    get {
      uint ret = ModulePINVOKE.FlashMessageType_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint VdcpDeviceMessageType {
    get {
      uint ret = ModulePINVOKE.VdcpDeviceMessageType_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Takes no arguments and returns nothing, so its effect lies entirely on the native side. From
  /// here it is visible only if it leaves a pending exception.
  /// </summary>
  public static void ExportAllFunctions() {
    ModulePINVOKE.ExportAllFunctions();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Pixel converters unwrap each image with getCPtr and pass bytes-per-row separately from width,
  /// so a row may be padded. For example, 1920 pixels of 4-byte RGB32 take 7680 bytes, and in_bpr
  /// would be 7680 or more. Input and output sizes are passed independently, and nothing here
  /// checks them against each other.
  /// </summary>
  public static int Convert2VUYToRGB32(SWIGTYPE_p_unsigned_char in_data, int in_bpr, int in_width, int in_height, SWIGTYPE_p_unsigned_char out_data, int out_bpr, int out_width, int out_height) {
    int ret = ModulePINVOKE.Convert2VUYToRGB32(SWIGTYPE_p_unsigned_char.getCPtr(in_data), in_bpr, in_width, in_height, SWIGTYPE_p_unsigned_char.getCPtr(out_data), out_bpr, out_width, out_height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int ConvertRGB32To2VUY(SWIGTYPE_p_unsigned_char in_data, int in_bpr, int in_width, int in_height, SWIGTYPE_p_unsigned_char out_yuv_data, int out_bpr, int out_width, int out_height) {
    int ret = ModulePINVOKE.ConvertRGB32To2VUY(SWIGTYPE_p_unsigned_char.getCPtr(in_data), in_bpr, in_width, in_height, SWIGTYPE_p_unsigned_char.getCPtr(out_yuv_data), out_bpr, out_width, out_height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int ConvertRGB32ToYUY2(SWIGTYPE_p_unsigned_char in_data, int in_bpr, int in_width, int in_height, SWIGTYPE_p_unsigned_char out_data, int out_bpr, int out_width, int out_height) {
    int ret = ModulePINVOKE.ConvertRGB32ToYUY2(SWIGTYPE_p_unsigned_char.getCPtr(in_data), in_bpr, in_width, in_height, SWIGTYPE_p_unsigned_char.getCPtr(out_data), out_bpr, out_width, out_height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Convert2VUYToYUY2(SWIGTYPE_p_unsigned_char in_data, int in_bpr, int in_width, int in_height, SWIGTYPE_p_unsigned_char out_data, int out_bpr, int out_width, int out_height) {
    int ret = ModulePINVOKE.Convert2VUYToYUY2(SWIGTYPE_p_unsigned_char.getCPtr(in_data), in_bpr, in_width, in_height, SWIGTYPE_p_unsigned_char.getCPtr(out_data), out_bpr, out_width, out_height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These planar conversions take one width and height for both images but separate strides.
  /// Source and destination may differ in row padding, but the call describes them as the same
  /// size.
  /// </summary>
  public static int ConvertYV12ToNV12(SWIGTYPE_p_unsigned_char src, int src_bpr, SWIGTYPE_p_unsigned_char dst, int dst_bpr, int width, int height) {
    int ret = ModulePINVOKE.ConvertYV12ToNV12(SWIGTYPE_p_unsigned_char.getCPtr(src), src_bpr, SWIGTYPE_p_unsigned_char.getCPtr(dst), dst_bpr, width, height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int ConvertYV12ToRGB32(SWIGTYPE_p_unsigned_char src, int src_bpr, SWIGTYPE_p_unsigned_char dst, int dst_bpr, int width, int height) {
    int ret = ModulePINVOKE.ConvertYV12ToRGB32(SWIGTYPE_p_unsigned_char.getCPtr(src), src_bpr, SWIGTYPE_p_unsigned_char.getCPtr(dst), dst_bpr, width, height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int ConvertI420ToNV12(SWIGTYPE_p_unsigned_char src, int src_bpr, SWIGTYPE_p_unsigned_char dst, int dst_bpr, int width, int height) {
    int ret = ModulePINVOKE.ConvertI420ToNV12(SWIGTYPE_p_unsigned_char.getCPtr(src), src_bpr, SWIGTYPE_p_unsigned_char.getCPtr(dst), dst_bpr, width, height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int ConvertYV16ToYUYV(SWIGTYPE_p_unsigned_char src, int src_bpr, SWIGTYPE_p_unsigned_char dst, int dst_bpr, int width, int height) {
    int ret = ModulePINVOKE.ConvertYV16ToYUYV(SWIGTYPE_p_unsigned_char.getCPtr(src), src_bpr, SWIGTYPE_p_unsigned_char.getCPtr(dst), dst_bpr, width, height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int ConvertYV16ToUYVY(SWIGTYPE_p_unsigned_char src, int src_bpr, SWIGTYPE_p_unsigned_char dst, int dst_bpr, int width, int height) {
    int ret = ModulePINVOKE.ConvertYV16ToUYVY(SWIGTYPE_p_unsigned_char.getCPtr(src), src_bpr, SWIGTYPE_p_unsigned_char.getCPtr(dst), dst_bpr, width, height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument order is source, destination, size, the reverse of memcpy's destination-first order.
  /// Swapping them when porting C code copies the wrong way without any error.
  /// </summary>
  public static int FastCopy(SWIGTYPE_p_unsigned_char src, SWIGTYPE_p_unsigned_char dst, int size) {
    int ret = ModulePINVOKE.FastCopy(SWIGTYPE_p_unsigned_char.getCPtr(src), SWIGTYPE_p_unsigned_char.getCPtr(dst), size);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Width, height and inbpr describe the source; only outbpr is given for the destination, so the
  /// call treats the destination as having the source's width and height.
  /// </summary>
  public static int FastCopyRGB32(SWIGTYPE_p_unsigned_char src, int width, int height, int inbpr, SWIGTYPE_p_unsigned_char dst, int outbpr) {
    int ret = ModulePINVOKE.FastCopyRGB32(SWIGTYPE_p_unsigned_char.getCPtr(src), width, height, inbpr, SWIGTYPE_p_unsigned_char.getCPtr(dst), outbpr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same parameter list as FastCopyRGB32 and FastCopyWithStride. Only the native routine differs,
  /// so the signature gives no hint about which one suits a given buffer.
  /// </summary>
  public static int FastCopyYUV(SWIGTYPE_p_unsigned_char src, int width, int height, int inbpr, SWIGTYPE_p_unsigned_char dst, int outbpr) {
    int ret = ModulePINVOKE.FastCopyYUV(SWIGTYPE_p_unsigned_char.getCPtr(src), width, height, inbpr, SWIGTYPE_p_unsigned_char.getCPtr(dst), outbpr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int FastCopyWithStride(SWIGTYPE_p_unsigned_char src, int width, int height, int inbpr, SWIGTYPE_p_unsigned_char dst, int outbpr) {
    int ret = ModulePINVOKE.FastCopyWithStride(SWIGTYPE_p_unsigned_char.getCPtr(src), width, height, inbpr, SWIGTYPE_p_unsigned_char.getCPtr(dst), outbpr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a raw native address as a nint. Nothing in managed code tracks it, so it is not
  /// released when the variable goes out of scope. The only release routine in this class is
  /// Ipp_Free. length is an int, which caps a single request at int.MaxValue.
  /// </summary>
  public static nint Ipp_Malloc(int length) {
    nint ret = ModulePINVOKE.Ipp_Malloc(length);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the address unchanged. The caller's nint still holds the old value afterwards, so
  /// clearing it prevents passing the same address on again.
  /// </summary>
  public static void Ipp_Free(nint ptr) {
    ModulePINVOKE.Ipp_Free(ptr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The destination size and xFactor/yFactor travel independently, and nothing here derives one
  /// from the other. A caller scaling 1920x1080 to 960x540 computes 960/1920 = 0.5 and 540/1080 =
  /// 0.5 itself. The wrapper forwards whatever values arrive.
  /// </summary>
  public static int FastScalePlanarLinear(SWIGTYPE_p_unsigned_char src, int srcWidth, int srcHeight, int inbpr, SWIGTYPE_p_unsigned_char dst, int dstWidth, int dstHeight, int dstbpr, double xFactor, double yFactor) {
    int ret = ModulePINVOKE.FastScalePlanarLinear(SWIGTYPE_p_unsigned_char.getCPtr(src), srcWidth, srcHeight, inbpr, SWIGTYPE_p_unsigned_char.getCPtr(dst), dstWidth, dstHeight, dstbpr, xFactor, yFactor);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same parameter shape as FastScalePlanarLinear, with a different native routine behind it.
  /// </summary>
  public static int FastScaleRGB32Linear(SWIGTYPE_p_unsigned_char src, int srcWidth, int srcHeight, int inbpr, SWIGTYPE_p_unsigned_char dst, int dstWidth, int dstHeight, int dstbpr, double xFactor, double yFactor) {
    int ret = ModulePINVOKE.FastScaleRGB32Linear(SWIGTYPE_p_unsigned_char.getCPtr(src), srcWidth, srcHeight, inbpr, SWIGTYPE_p_unsigned_char.getCPtr(dst), dstWidth, dstHeight, dstbpr, xFactor, yFactor);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NV12 is handled as two separately addressed planes, Y and UV, each with its own stride, for
  /// both source and destination. The two planes therefore need not be contiguous in memory.
  /// </summary>
  public static int FastScaleNV12(SWIGTYPE_p_unsigned_char srcY, int srcYbpr, SWIGTYPE_p_unsigned_char srcUV, int srcUVbpr, int srcWidth, int srcHeight, SWIGTYPE_p_unsigned_char dstY, int dstYbpr, SWIGTYPE_p_unsigned_char dstUV, int dstUVbpr, int dstWidth, int dstHeight) {
    int ret = ModulePINVOKE.FastScaleNV12(SWIGTYPE_p_unsigned_char.getCPtr(srcY), srcYbpr, SWIGTYPE_p_unsigned_char.getCPtr(srcUV), srcUVbpr, srcWidth, srcHeight, SWIGTYPE_p_unsigned_char.getCPtr(dstY), dstYbpr, SWIGTYPE_p_unsigned_char.getCPtr(dstUV), dstUVbpr, dstWidth, dstHeight);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a single buffer and no destination, so any change it makes is made in place.
  /// </summary>
  public static int FastRGB32FillAlpha(SWIGTYPE_p_unsigned_char data, int width, int height, int bpr) {
    int ret = ModulePINVOKE.FastRGB32FillAlpha(SWIGTYPE_p_unsigned_char.getCPtr(data), width, height, bpr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length is an int, so a single call can't describe a region larger than int.MaxValue units.
  /// </summary>
  public static int FastMemZero(SWIGTYPE_p_unsigned_char dst, int length) {
    int ret = ModulePINVOKE.FastMemZero(SWIGTYPE_p_unsigned_char.getCPtr(dst), length);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Source and destination have separate strides. Both pointers are passed as given, and nothing
  /// here checks whether they overlap.
  /// </summary>
  public static int FastFlipHorizontalRGB32(SWIGTYPE_p_unsigned_char src, int width, int height, int bpr, SWIGTYPE_p_unsigned_char dst, int dstbpr) {
    int ret = ModulePINVOKE.FastFlipHorizontalRGB32(SWIGTYPE_p_unsigned_char.getCPtr(src), width, height, bpr, SWIGTYPE_p_unsigned_char.getCPtr(dst), dstbpr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// value is a short, so a caller holding an int must cast it. In an unchecked context the cast
  /// keeps only the low 16 bits, so 0x12345 becomes 0x2345.
  /// </summary>
  public static int FastMemSet16(SWIGTYPE_p_unsigned_char dst, short value, int length) {
    int ret = ModulePINVOKE.FastMemSet16(SWIGTYPE_p_unsigned_char.getCPtr(dst), value, length);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read-only flags, queried from native code on every access.
  /// </summary>
  public static bool DebugMpeg2TS {
    get {
      bool ret = ModulePINVOKE.DebugMpeg2TS_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static bool DebugMpeg2 {
    get {
      bool ret = ModulePINVOKE.DebugMpeg2_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Returns null when native code hands back a zero pointer, and otherwise a new dictionary
  /// wrapper on each call. Check for null before enumerating.
  /// </summary>
  public static CStringCInventoryCatalogEntryListDictionary GetInventoryCatalog() {
    IntPtr cPtr = ModulePINVOKE.GetInventoryCatalog();
    CStringCInventoryCatalogEntryListDictionary ret = (cPtr == IntPtr.Zero) ? null : new CStringCInventoryCatalogEntryListDictionary(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This class enforces no order between PopulateInventories and GetInventoryCatalog. Any ordering
  /// requirement is not checked here.
  /// </summary>
  public static void PopulateInventories() {
    ModulePINVOKE.PopulateInventories();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

        /// <summary>
        /// Nested helper unrelated to the native calls. It builds one wrapper type per inspected
        /// runtime type and reuses it afterwards.
        /// </summary>
        public class DebugProperties {

            /// <summary>
            /// Emits a public type named internalType.Name plus "_debug" into a new run-only
            /// dynamic assembly. The type holds one internalType instance and exposes each
            /// qualifying parameterless method as a read-only property. For a type Foo with a
            /// public GetWidth(), the result is Foo_debug with a constructor Foo_debug(Foo) and a
            /// Width property whose getter calls GetWidth on the stored instance.
            /// </summary>
            public static System.Type CreateDebugObjectType(System.Type internalType) {
                // A fresh GUID gives each call its own assembly name, so a second build never
                // clashes with an earlier assembly.
                var aname = new System.Reflection.AssemblyName(System.Guid.NewGuid().ToString());
                // Run access makes the assembly executable but neither saveable nor collectible.
                // Each call therefore leaves a new assembly loaded for the rest of the process,
                // and Create's cache is what holds this to one per type.
                var assemblyBuilder = System.Reflection.Emit.AssemblyBuilder.DefineDynamicAssembly(aname, System.Reflection.Emit.AssemblyBuilderAccess.Run);
                var modBuilder = assemblyBuilder.DefineDynamicModule(aname.Name);
                // Only the short Name is used, with no namespace. Each type lives in its own
                // assembly, so two inspected types that share a Name don't collide.
                var typeBuilder = modBuilder.DefineType(
                                        internalType.Name + "_debug",
                                        System.Reflection.TypeAttributes.Public);
                // Private field named internal that holds the wrapped object. The constructor and
                // every emitted getter refer to this one FieldBuilder.
                var field = typeBuilder.DefineField("internal", internalType, System.Reflection.FieldAttributes.Private);
                // The one public constructor, taking exactly one internalType argument. Create
                // depends on it being the only public constructor.
                var ctorBuilder = typeBuilder.DefineConstructor(
                                            System.Reflection.MethodAttributes.Public,
                                            System.Reflection.CallingConventions.Standard,
                                            new Type[] { internalType });
                var ctorIL = ctorBuilder.GetILGenerator();
                // Constructor IL: load this (argument 0), load the passed object (argument 1),
                // store it into the field, return.
                ctorIL.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
                ctorIL.Emit(System.Reflection.Emit.OpCodes.Ldarg_1);
                ctorIL.Emit(System.Reflection.Emit.OpCodes.Stfld, field);
                ctorIL.Emit(System.Reflection.Emit.OpCodes.Ret);

                // GetMethods with no binding flags returns public methods, instance and static,
                // including those inherited from base types such as object. The name and parameter
                // tests below filter that list.
                foreach (var method in internalType.GetMethods()) {
                    var paras = method.GetParameters();
                    // A method qualifies when its name starts with Get or Symbolicate and it takes
                    // no parameters. The GetHash and GetType exclusions drop object's GetHashCode
                    // and GetType, which would otherwise become properties on every wrapper.
                    if ((method.Name.StartsWith("Get") || method.Name.StartsWith("Symbolicate")) &&
                        !method.Name.StartsWith("GetHash") &&
                        !method.Name.StartsWith("GetType") &&
                        paras.Length == 0) {
                        // The property name drops the first three characters, so GetWidth becomes
                        // Width. The property type is the method's return type, and null means it
                        // takes no index parameters.
                        var extProp = typeBuilder.DefineProperty(
                            method.Name.Substring(3),
                            System.Reflection.PropertyAttributes.HasDefault,
                            method.ReturnType,
                            null);
                        // The getter is named get_ plus the same suffix. It is public,
                        // parameterless and returns the method's type, with SpecialName and
                        // HideBySig as property accessors carry.
                        var extGetter = typeBuilder.DefineMethod(
                                                    "get_" + method.Name.Substring(3),
                                                    System.Reflection.MethodAttributes.Public |
                                                       System.Reflection.MethodAttributes.SpecialName |
                                                       System.Reflection.MethodAttributes.HideBySig,
                                                    method.ReturnType,
                                                    Type.EmptyTypes);
                        var extIL = extGetter.GetILGenerator();
                        // Getter IL: load this, load the stored instance from the field, call the
                        // original method on it with callvirt, and return its result untouched.
                        extIL.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
                        extIL.Emit(System.Reflection.Emit.OpCodes.Ldfld, field);
                        extIL.Emit(System.Reflection.Emit.OpCodes.Callvirt, method);
                        extIL.Emit(System.Reflection.Emit.OpCodes.Ret);

                        // Binding the getter to the property makes reflection report Width as a
                        // property with an accessor rather than a separate method.
                        extProp.SetGetMethod(extGetter);
                    }
                }

                // Finalizes the type. A TypeBuilder can't gain members after this, which is why
                // every field, constructor and property is defined above first.
                var typeInfo = typeBuilder.CreateTypeInfo();
                // Completes the module's global functions. None are defined here, so this only
                // closes out the module.
                modBuilder.CreateGlobalFunctions();
                // The runtime Type that Create caches and instantiates.
                return typeInfo.AsType();

            }

            /// <summary>
            /// Returns a new wrapper for debugObject, keyed by its runtime type, so a derived
            /// object gets a wrapper built from the derived type's public methods. A null
            /// debugObject throws NullReferenceException at the first GetType call.
            /// </summary>
            public static object Create(object debugObject) {
              System.Type oType;
              // A cache hit reuses the type built earlier. Only a miss pays for emitting a new
              // dynamic assembly.
              if (!debugTypes.TryGetValue(debugObject.GetType(), out oType)) {
                oType = CreateDebugObjectType(debugObject.GetType());

                // The type is cached only after CreateDebugObjectType returns, so an exception
                // while emitting leaves the dictionary unchanged.
                debugTypes.Add(debugObject.GetType(), oType);
              }

              // GetConstructors returns public constructors and the emitted type defines exactly
              // one, so index 0 is the Foo_debug(Foo) constructor. Each call creates a new wrapper
              // around the same debugObject.
              return oType.GetConstructors()[0].Invoke(new object[] { debugObject });
            }

            /// <summary>
            /// Maps an inspected runtime type to its emitted wrapper type. Entries are never
            /// removed, just as the dynamic assemblies are never unloaded.
            /// </summary>
            private static System.Collections.Generic.Dictionary<Type, Type> debugTypes = new System.Collections.Generic.Dictionary<Type, Type>();
        }

        /// <summary>
        /// Custom marshaler that converts between managed strings and null-terminated UTF-8 in
        /// unmanaged memory. The runtime obtains it through the static GetInstance and then calls
        /// the instance methods.
        /// </summary>
        public class UTF8Marshaler : ICustomMarshaler {

            /// <summary>
            /// Shared instance handed out by GetInstance. It starts null and is created on the
            /// first request.
            /// </summary>
            static UTF8Marshaler static_instance;

            /// <summary>
            /// Managed to native: encodes the string as UTF-8 into a new AllocHGlobal buffer with
            /// one extra byte for the terminator. "héllo" encodes to 6 bytes because é takes two,
            /// so 7 bytes are allocated and byte 6 is set to 0.
            /// </summary>
            public IntPtr MarshalManagedToNative(object managedObj) {
                // A null string becomes a zero pointer, and no buffer is allocated.
                if (managedObj == null)
                    return IntPtr.Zero;
                // Any other type is rejected with MarshalDirectiveException before memory is
                // allocated.
                if (!(managedObj is string))
                    throw new MarshalDirectiveException("UTF8Marshaler must be used on a string.");


                // not null terminated
                byte[] strbuf = System.Text.Encoding.UTF8.GetBytes((string)managedObj);
                // The extra byte holds the terminator that GetBytes doesn't produce. An empty
                // string gets a 1-byte buffer holding only the 0.
                IntPtr buffer = Marshal.AllocHGlobal(strbuf.Length + 1);
                // Copies only the encoded bytes. AllocHGlobal doesn't zero memory, so the last
                // byte holds whatever was there until the WriteByte below sets it.
                Marshal.Copy(strbuf, 0, buffer, strbuf.Length);

                // write the terminating null
                Marshal.WriteByte(buffer + strbuf.Length, 0);
                // The buffer now belongs to the caller. Its matching release is the FreeHGlobal in
                // CleanUpNativeData.
                return buffer;
            }

            /// <summary>
            /// Native to managed: scans for the first 0 byte, copies everything before it and
            /// decodes that as UTF-8. For bytes 0x68 0x69 0x00 the scan stops at offset 2, so 2
            /// bytes are copied and "hi" is returned.
            /// </summary>
            public unsafe object MarshalNativeToManaged(IntPtr pNativeData) {
                // Unsafe pointer walk, so the assembly must be compiled with unsafe code enabled.
                // The loop reads until it meets a zero byte, so the native buffer must contain
                // one.
                byte* walk = (byte*)pNativeData;

                // find the end of the string
                while (*walk != 0) {
                    walk++;
                }
                // The pointer difference is the byte count without the terminator. It is cast to
                // int, which limits a string to int.MaxValue bytes.
                int length = (int)(walk - (byte*)pNativeData);

                // should not be null terminated
                byte[] strbuf = new byte[length];
                // skip the trailing null
                Marshal.Copy(pNativeData, strbuf, 0, length);
                // Encoding.UTF8 turns invalid sequences into replacement characters rather than
                // throwing. An embedded 0 can't reach this point because the scan stopped at the
                // first one.
                return System.Text.Encoding.UTF8.GetString(strbuf);
            }

            // This method cleans up the memory block that the pointer points to.
            public void CleanUpNativeData(IntPtr pNativeData) {
                // Pairs with the AllocHGlobal in MarshalManagedToNative. A block from any other
                // allocator doesn't belong here.
                Marshal.FreeHGlobal(pNativeData);
            }

            // This method cleans up the memory for the managed object.
            public void CleanUpManagedData(object managedObj) {
            }

            // This method returns the length of the memory block that the pointer
            // points to.  It's provided only for the sake of completeness.
            // It should not be called by your code.
            public int GetNativeDataSize() {
                return -1;
            }

            /// <summary>
            /// The runtime calls this static method to obtain the marshaler. cookie is ignored, so
            /// every cookie gets the same instance.
            /// </summary>
            public static ICustomMarshaler GetInstance(String cookie) {
                // The first call creates, stores and returns a new instance; later calls return
                // that same object.
                if (static_instance == null) {
                    return static_instance = new UTF8Marshaler();
                }
                return static_instance;
            }


        }
}

}
