/*
 * Exposes native audio analyzer, decoder and compressor objects to .NET through ModulePINVOKE.
 * Each nested class wraps a native pointer, and its static properties hand out PropertyName keys
 * fetched from native getters. A pointer-taking constructor passes an upcast pointer to the base
 * class and keeps the derived one in swigCPtr, while a parameterless constructor creates a new
 * native object that the wrapper owns. Dispose deletes the native object only when owned, zeroes
 * the handle and then hands off to the base class. After each getter and each parameterless
 * constructor, the code checks SWIGPendingException and rethrows any exception the native side
 * left pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  public partial class NielsenWatermarkAnalyzer : AudioAnalyzer {
    /// <summary>
    /// The Obsolete mark makes each use of this property raise a compiler warning with this
    /// message, but the getter still calls its native counterpart and returns a key exactly like
    /// the properties below.
    /// </summary>
    [Obsolete("Deprecated on 2/5/2025. This property does absolutely nothing. Please do not use.")]
    public static PropertyName SourceBitDepth {
      // Each static getter asks the native side for a key object and needs no instance, so keys
      // can be read before any analyzer is constructed. The result is wrapped with ownership
      // false, so disposing the returned PropertyName leaves the native key alive. A zero pointer
      // yields null rather than an empty wrapper, and every read builds a new wrapper, so two
      // reads are never the same reference.
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkAnalyzer_SourceBitDepth_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The pending-exception check runs after the wrapper is built. If the native getter
        // reported an error, the wrapper is dropped and the stored exception is thrown instead of
        // a value being returned.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DeviceId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkAnalyzer_DeviceId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioCodec {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkAnalyzer_AudioCodec_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DistributorId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkAnalyzer_DistributorId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VendorId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkAnalyzer_VendorId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SystemVersion {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkAnalyzer_SystemVersion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a native analyzer and chains to the pointer-taking constructor with ownership true,
    /// so disposing this wrapper is what frees the native object. The pending-exception check runs
    /// only after the chained constructor has wrapped the pointer.
    /// </summary>
    public NielsenWatermarkAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_NielsenWatermarkAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native decoder as an AudioAnalyzer and nests four enums next to its static property
  /// keys.
  /// </summary>
  public class NielsenWatermarkDecoder : AudioAnalyzer {
    /// <summary>
    /// Holds the pointer as the derived native type, while the base class receives the upcast
    /// pointer. HandleRef ties the pointer to this wrapper, so the wrapper is not collected while a
    /// native call using the handle is still running.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// SWIGUpcast converts the raw pointer to the base native type before the base constructor sees
    /// it. cMemoryOwn goes to the base class, which holds the swigCMemOwn flag that Dispose reads
    /// and clears; this constructor does not check for a pending exception.
    /// </summary>
    public NielsenWatermarkDecoder(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets other wrappers pass this object to native calls. A null argument gives a zero handle
    /// instead of throwing, so the native side receives a null pointer.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.NielsenWatermarkDecoder obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock stops two threads from both seeing the ownership flag set and deleting twice. The
    /// flag is cleared before the delete, so a repeated Dispose, or the base class's Dispose
    /// running next, does not delete again. The handle is zeroed whether or not this wrapper owned
    /// it, so a borrowed pointer is simply forgotten. base.Dispose runs in every case, including a
    /// second call.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_NielsenWatermarkDecoder(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The members take implicit values, DM_JSON 0 and DM_BINARY 1, so reordering them would change
    /// their numbers.
    /// </summary>
    public enum DeliveryModeType {
      DM_JSON,
      DM_BINARY 
    }

    /// <summary>
    /// Each engine occupies one bit, so several can be combined with bitwise OR; for example,
    /// PE_NAES2 | PE_PAS gives 1 | 16 = 17, and PE_None is 0 with no bits set. No member uses bit 8
    /// (256): PE_CBET is 128 and PE_NAES2_FILTERED is 512. The enum lacks the Flags attribute, so a
    /// combined value such as 17 prints as the number rather than as member names.
    /// </summary>
    public enum ProcessEnginesType {
      PE_None = 0,
      PE_NAES2 = (1 << 0),
      PE_NAES2_HF = (1 << 1),
      PE_NAES6_REDUCED = (1 << 2),
      PE_UNITAM = (1 << 3),
      PE_PAS = (1 << 4),
      PE_DNA = (1 << 5),
      PE_NDASH = (1 << 6),
      PE_CBET = (1 << 7),
      PE_NAES2_FILTERED = (1 << 9),
      PE_CBET_FILTERED = (1 << 10),
      PE_NAES6_FILTERED = (1 << 11),
      PE_NAES6_UNFILTERED = (1 << 12),
      PE_STREAMFP = (1 << 13) 
    }

    /// <summary>
    /// SM_Reference is 0 and SM_SiteUnit is 1, so an uninitialized field of this type holds
    /// SM_Reference.
    /// </summary>
    public enum SignatureModeType {
      SM_Reference,
      SM_SiteUnit 
    }

    /// <summary>
    /// UBS_LARGE is 0, so a default-initialized UnitamBlockSizeType holds UBS_LARGE, not UBS_SMALL.
    /// </summary>
    public enum UnitamBlockSizeType {
      UBS_LARGE,
      UBS_SMALL 
    }

    /// <summary>
    /// InputFile and InputFileName read from different native getters, and nothing here maps one
    /// onto the other, so switching keys means changing the call site.
    /// </summary>
    [Obsolete("Use InputFileName")]
    public static PropertyName InputFile {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_InputFile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName InputFileName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_InputFileName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// OutputDirectory and OutputLogDirectory both point callers to the single OutputFolderPath
    /// key, and each still calls its own native getter.
    /// </summary>
    [Obsolete("Use OutputFolderPath")]
    public static PropertyName OutputDirectory {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_OutputDirectory_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [Obsolete("Use OutputFolderPath")]
    public static PropertyName OutputLogDirectory {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_OutputLogDirectory_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OutputFolderPath {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_OutputFolderPath_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Only the key is returned here; combining ProcessEnginesType bits into a value to store under
    /// it is up to the caller.
    /// </summary>
    public static PropertyName ProcessEngines {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_ProcessEngines_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName NdashSignatureMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_NdashSignatureMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DnaSignatureMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_DnaSignatureMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName StreamFingerprintSignatureMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_StreamFingerprintSignatureMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName StreamFingerprintRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_StreamFingerprintRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName StreamFingerprintInterval {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_StreamFingerprintInterval_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName StreamFingerprintDeliveryMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_StreamFingerprintDeliveryMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableStreamFingerprintCompression {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_EnableStreamFingerprintCompression_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PasDeliveryMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_PasDeliveryMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PasInterval {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_PasInterval_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UnitamInterval {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_UnitamInterval_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UnitamDeliveryMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_UnitamDeliveryMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UnitamBlockSize {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkDecoder_UnitamBlockSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native decoder. A failure reported by the native constructor surfaces
    /// as the rethrown pending exception after the wrapper has been set up.
    /// </summary>
    public NielsenWatermarkDecoder() : this(ModulePINVOKE.new_CodeBookProperty_NielsenWatermarkDecoder(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native silence detector as an AudioAnalyzer, with the same pointer, ownership and
  /// disposal handling as the decoder. Its many static keys are each fetched from a separate native
  /// getter on every read.
  /// </summary>
  public class LegacySilenceDetectionAnalyzer : AudioAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base class receives the pointer upcast to its own native type, and this class keeps the
    /// original in swigCPtr.
    /// </summary>
    public LegacySilenceDetectionAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null object maps to a zero handle, so native calls get a null pointer rather than a
    /// managed NullReferenceException.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.LegacySilenceDetectionAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Follows the decoder's order: delete only when owned, clear the flag first, zero the handle,
    /// then chain to the base Dispose under the same lock. C# locks are reentrant, so a lock on
    /// this same object taken further down the chain by the same thread does not block.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_LegacySilenceDetectionAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName PreferredAudioSampleRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_PreferredAudioSampleRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoFrameDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_VideoFrameDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoTimeScale {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_VideoTimeScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SilenceThreshold {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_SilenceThreshold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaximumSilentFrames {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_MaximumSilentFrames_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Channels {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_Channels_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FirstContent {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_FirstContent_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LastContent {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_LastContent_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TotalElapsedTime {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_TotalElapsedTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ActiveSegmentCount {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_ActiveSegmentCount_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ActiveSegments {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_ActiveSegments_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Start and End follow the same wrapper-per-read pattern, so code that reads them repeatedly
    /// allocates a new PropertyName each time.
    /// </summary>
    public static PropertyName Start {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_Start_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName End {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacySilenceDetectionAnalyzer_End_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The native object created here is owned by the wrapper, so it is freed when this wrapper is
    /// disposed.
    /// </summary>
    public LegacySilenceDetectionAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_LegacySilenceDetectionAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Declares only two keys, Threshold and SampleDuration. The keys of
  /// LegacySilenceDetectionAnalyzer are static members of that sibling class and are not reachable
  /// through this one.
  /// </summary>
  public class SilenceDetectionAnalyzer : AudioAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// Upcasts the pointer for AudioAnalyzer and keeps the derived pointer for its own delete call
    /// in Dispose.
    /// </summary>
    public SilenceDetectionAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SilenceDetectionAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.SilenceDetectionAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The delete uses this class's own native destructor entry, and only then does AudioAnalyzer's
    /// Dispose see the cleared ownership flag.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SilenceDetectionAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName Threshold {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SilenceDetectionAnalyzer_Threshold_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SampleDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SilenceDetectionAnalyzer_SampleDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public SilenceDetectionAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_SilenceDetectionAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Adds no static keys. Its members only create, expose and release the native pointer.
  /// </summary>
  public class VoiceActivityAnalyzer : AudioAnalyzer {
    private HandleRef swigCPtr;

    public VoiceActivityAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VoiceActivityAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.VoiceActivityAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VoiceActivityAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates an owned native object, then rethrows any exception the native constructor left
    /// pending.
    /// </summary>
    public VoiceActivityAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_VoiceActivityAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Derives from AudioFilter rather than AudioAnalyzer and is itself the base of Ac4Compressor, so
  /// its Dispose runs second when an Ac4Compressor is disposed.
  /// </summary>
  public class AudioCompressor : AudioFilter {
    private HandleRef swigCPtr;

    /// <summary>
    /// For a plain AudioCompressor, this constructor receives the raw pointer. When called from
    /// Ac4Compressor, it receives a pointer that has already been upcast once, then upcasts it
    /// again for AudioFilter.
    /// </summary>
    public AudioCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.AudioCompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioCompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Ac4Compressor declares its own static BitRate, which hides this one.
    /// CodeBookProperty.Ac4Compressor.BitRate therefore calls a different native getter than
    /// CodeBookProperty.AudioCompressor.BitRate.
    /// </summary>
    public static PropertyName BitRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioCompressor_BitRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DecodeDelay {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioCompressor_DecodeDelay_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The wrapper owns the native compressor created here. If the native side reports an error,
    /// the pending exception is thrown after the pointer has been wrapped.
    /// </summary>
    public AudioCompressor() : this(ModulePINVOKE.new_CodeBookProperty_AudioCompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class Ac4Compressor : AudioCompressor {
    /// <summary>
    /// Ac4Compressor keeps its own private swigCPtr, separate from AudioCompressor's private field
    /// of the same name, so each level holds the pointer converted to its own native type.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The pointer is upcast to the AudioCompressor type here, and AudioCompressor's constructor
    /// upcasts it again to AudioFilter. Three wrapper levels therefore each store a pointer of
    /// their own native type.
    /// </summary>
    public Ac4Compressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_Ac4Compressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CodeBookProperty.Ac4Compressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// For an owned Ac4Compressor, this Dispose deletes through the Ac4Compressor native destructor
    /// and clears swigCMemOwn. AudioCompressor.Dispose then finds the flag false, skips its own
    /// delete and only zeroes its handle, so the native object is freed once.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_Ac4Compressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName EncodingMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_EncodingMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FrameRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_FrameRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This is the BitRate key that callers get when they name it through Ac4Compressor, even
    /// though AudioCompressor also has a BitRate.
    /// </summary>
    public static PropertyName BitRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_BitRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LfeFilter {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_LfeFilter_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LfeMonitorLevel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_LfeMonitorLevel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Phase90Filter {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ac4Compressor_Phase90Filter_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}

}
