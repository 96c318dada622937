/*
 * Declares nested compressor wrapper types inside CodeBookProperty, one each for the JPEG 2000,
 * H.266, FFV1 and JPEG XS compressors, all deriving from CodeBookProperty.VideoCompressor and
 * backed by native objects reached through ModulePINVOKE. Each type offers enums for option values
 * and static PropertyName getters. A getter fetches a native pointer, wraps it without taking
 * ownership, and rethrows any exception the native side left pending. Instances are created
 * natively by the parameterless constructors, which own the native object. For the wrapper types
 * that hold their own handle, Dispose deletes an owned native object once, clears the handle and
 * then hands off to the base class.
 */
namespace Obratia.Dib;
 public partial class CodeBookProperty : global::System.IDisposable {
  public partial class ComprimatoJpeg2000Compressor : CodeBookProperty.VideoCompressor {
    /// <summary>
    /// Numbering starts at 1, so default(COMPUTE_MODE), which is 0, matches no named member; set a
    /// value explicitly rather than relying on a zero-initialised field.
    /// </summary>
    public enum COMPUTE_MODE {
      CM_CPU = 1,
      CM_CUDA = 2,
      CM_OPEN_CL = 3
    }

    /// <summary>
    /// The levels are spaced (0, 10, 20, 40, 100) and do not match the numbers in
    /// FraunhoferH266Compressor.LogLevels, which run 0 to 6; casting one enum's value into the
    /// other changes its meaning, e.g. 10 here is LL_ERROR but has no H.266 member.
    /// </summary>
    public enum LOG_LEVEL {
      LL_SILENT = 0,
      LL_ERROR = 10,
      LL_WARNING = 20,
      LL_INFO = 40,
      LL_DEBUG = 100
    }

    /// <summary>
    /// Each member's value equals the number in its name, e.g. STD_T814 casts to 814.
    /// </summary>
    public enum STANDARD {
      STD_T800 = 800,
      STD_T814 = 814
    }

    /// <summary>
    /// Values are grouped by range: 0 for none, 1 to 6 for broadcast variants, 100 and 101 for DCI,
    /// 200 to 211 for IMF, and 1000 for HTJ2K. New members should keep to their group's range so
    /// existing numbers stay stable.
    /// </summary>
    public enum PROFILE {
      PRF_NONE = 0,
      PRF_BROADCAST_IRREVERSIBLE_SINGLE_TILE = 1,
      PRF_BROADCAST_IRREVERSIBLE_MULTI_GRID = 2,
      PRF_BROADCAST_IRREVERSIBLE_MULTI_STRIPES = 3,
      PRF_BROADCAST_REVERSIBLE_SINGLE_TILE = 4,
      PRF_BROADCAST_REVERSIBLE_MULTI_GRID = 5,
      PRF_BROADCAST_REVERSIBLE_MULTI_STRIPES = 6,
      PRF_DCI_2K = 100,
      PRF_DCI_4K = 101,
      PRF_IMF_2K_IRREVERSIBLE_SINGLE_TILE = 200,
      PRF_IMF_4K_IRREVERSIBLE_SINGLE_TILE = 201,
      PRF_IMF_8K_IRREVERSIBLE_SINGLE_TILE = 202,
      PRF_IMF_2K_REVERSIBLE_SINGLE_TILE = 203,
      PRF_IMF_2K_REVERSIBLE_MULTI_TILE_1024 = 204,
      PRF_IMF_4K_REVERSIBLE_SINGLE_TILE = 205,
      PRF_IMF_4K_REVERSIBLE_MULTI_TILE_1024 = 206,
      PRF_IMF_4K_REVERSIBLE_MULTI_TILE_2048 = 207,
      PRF_IMF_8K_REVERSIBLE_SINGLE_TILE = 208,
      PRF_IMF_8K_REVERSIBLE_MULTI_TILE_1024 = 209,
      PRF_IMF_8K_REVERSIBLE_MULTI_TILE_2048 = 210,
      PRF_IMF_8K_REVERSIBLE_MULTI_TILE_4096 = 211,
      PRF_HIGH_THROUGHPUT_HTJ2K = 1000
    }

    /// <summary>
    /// The five orders are numbered contiguously from 0, so default(PROGRESSION) is PRG_LRCP.
    /// </summary>
    public enum PROGRESSION {
      PRG_LRCP = 0,
      PRG_RLCP = 1,
      PRG_RPCL = 2,
      PRG_PCRL = 3,
      PRG_CPRL = 4
    }

    /// <summary>
    /// EM_DEFAULT is 0, so a zero-initialised field already selects it.
    /// </summary>
    public enum ENCODING_MODE {
      EM_DEFAULT = 0,
      EM_RATE_HINT = 1
    }

    /// <summary>
    /// Each read calls the native getter and builds a new PropertyName wrapper, so two reads give
    /// two distinct objects; compare them by their content, not by reference.
    /// </summary>
    public static PropertyName Capabilities {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ComprimatoJpeg2000Compressor_Capabilities_get();
        // A zero pointer gives null instead of a wrapper around nothing. The false flag marks the
        // wrapper as not owning the native name, so disposing it leaves the native side's object
        // alone.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // Native code cannot throw into managed code directly, so it records a pending exception;
        // this check after the call rethrows it here. The wrapper built on the line above is
        // dropped in that case.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName EncodingMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ComprimatoJpeg2000Compressor_EncodingMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    /// <summary>
    /// Same fetch, wrap and rethrow steps as Capabilities; a null result means the native getter
    /// returned a zero pointer.
    /// </summary>
    public static PropertyName MemoryLimit {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ComprimatoJpeg2000Compressor_MemoryLimit_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName TileLimit {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ComprimatoJpeg2000Compressor_TileLimit_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName MinimumFrameSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ComprimatoJpeg2000Compressor_MinimumFrameSize_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName Comment {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ComprimatoJpeg2000Compressor_Comment_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName QueueSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ComprimatoJpeg2000Compressor_QueueSize_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    /// <summary>
    /// Follows the Capabilities pattern; the PropertyName returned is a fresh non-owning wrapper on
    /// every access.
    /// </summary>
    public static PropertyName ComputeMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ComprimatoJpeg2000Compressor_ComputeMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName PlatformIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ComprimatoJpeg2000Compressor_PlatformIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName DeviceIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ComprimatoJpeg2000Compressor_DeviceIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName Supported {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ComprimatoJpeg2000Compressor_Supported_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    /// <summary>
    /// Last of this type's property names; same non-owning wrap and pending-exception check as the
    /// others.
    /// </summary>
    public static PropertyName Devices {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ComprimatoJpeg2000Compressor_Devices_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    /// <summary>
    /// Creates the native compressor and passes true for ownership, so this wrapper becomes
    /// responsible for deleting it. The pending-exception check runs after the chained constructor
    /// has already stored the pointer.
    /// </summary>
    public ComprimatoJpeg2000Compressor() : this(ModulePINVOKE.new_CodeBookProperty_ComprimatoJpeg2000Compressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }


  /// <summary>
  /// Wraps the native H.266 compressor. It keeps its own handle to the derived native object next
  /// to the base class's handle, and adds cleanup for that handle.
  /// </summary>
  public class FraunhoferH266Compressor : CodeBookProperty.VideoCompressor {
    /// <summary>
    /// Pointer to the derived native object; set to a zero handle once Dispose has run, which is
    /// what stops a second deletion.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base class receives the upcast pointer, while this class keeps the original one, so each
    /// level holds the pointer typed for its own native calls. HandleRef ties the pointer to this
    /// wrapper so the wrapper stays reachable during a native call that uses it.
    /// </summary>
    public FraunhoferH266Compressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null object yields a zero handle with no wrapper, so callers can pass null through to
    /// native code without a null check of their own.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(FraunhoferH266Compressor obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// lock(this) serialises concurrent Dispose calls on one instance. The native delete runs only
    /// when the handle is non-zero and this wrapper owns it. The handle is then zeroed, so repeated
    /// calls skip the delete and only reach base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // Ownership is cleared before the delete call, so the object is already marked as not
            // owned while the native delete runs.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_FraunhoferH266Compressor(swigCPtr);
          }
          // Zeroing the handle even for a non-owned object means later calls through getCPtr pass
          // a zero pointer instead of one that may no longer be valid.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Runs inside the lock and after this level's cleanup, so the derived native object is
        // handled before the base level's dispose logic.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Members without an explicit value count up from the previous one: Preset_Faster is 0,
    /// Preset_Fast 1, Preset_Medium 2, Preset_Slow 3 and Preset_Slower 4. The remaining three are
    /// fixed at 130, 254 and 255, so inserting a member among the first five would renumber those
    /// that follow it.
    /// </summary>
    public enum PresetType {
      Preset_None = -1,
      Preset_Faster,
      Preset_Fast,
      Preset_Medium,
      Preset_Slow,
      Preset_Slower,
      Preset_Medium_LowDecodingEnergy = 130,
      Preset_FirstPass = 254,
      Preset_ToolTest = 255
    }

    /// <summary>
    /// No member has an explicit value, so they run from DRM_None = 0 to DRM_IDR_NO_RADL = 6 in
    /// declaration order; reordering them changes their numbers.
    /// </summary>
    public enum DecodingRefreshModeType {
      DRM_None,
      DRM_CRA,
      DRM_IDR,
      DRM_Recovery_Point_Sei,
      DRM_IDR2,
      DRM_CRA_CRE,
      DRM_IDR_NO_RADL
    }

    /// <summary>
    /// Apart from Profile_Auto, each value is 1 plus 16 for Multilayer, 32 for 444 and 64 for
    /// Still_Picture. For example, Profile_Multilayer_Main_10_444 is 1 + 16 + 32 = 49, and adding
    /// Still_Picture gives 113. Members are not listed in numeric order.
    /// </summary>
    public enum ProfileType {
      Profile_Auto = 0,
      Profile_Main_10 = 1,
      Profile_Main_10_Still_Picture = 65,
      Profile_Main_10_444 = 33,
      Profile_Main_10_444_Still_Picture = 97,
      Profile_Multilayer_Main_10 = 17,
      Profile_Multilayer_Main_10_Still_Picture = 81,
      Profile_Multilayer_Main_10_444 = 49,
      Profile_Multilayer_Main_10_444_Still_Picture = 113
    }

    /// <summary>
    /// Apart from Level_Auto, each value is major × 16 + minor × 3. For example, Level_5_2 is 5 ×
    /// 16 + 2 × 3 = 86, and Level_15_5 is 240 + 15 = 255. A new level should follow the same
    /// formula.
    /// </summary>
    public enum LevelType {
      Level_Auto = 0,
      Level_1 = 16,
      Level_2 = 32,
      Level_2_1 = 35,
      Level_3 = 48,
      Level_3_1 = 51,
      Level_4 = 64,
      Level_4_1 = 67,
      Level_5 = 80,
      Level_5_1 = 83,
      Level_5_2 = 86,
      Level_6 = 96,
      Level_6_1 = 99,
      Level_6_2 = 102,
      Level_6_3 = 105,
      Level_15_5 = 255
    }

    /// <summary>
    /// Two tiers, with Main as 0 and therefore the default.
    /// </summary>
    public enum LevelTierType {
      LevelTier_Main = 0,
      LevelTier_High = 1
    }

    /// <summary>
    /// HDR_Off is 0, so a zero-initialised value disables HDR; the three SDR members follow at 6 to
    /// 8.
    /// </summary>
    public enum HdrModeType {
      HDR_Off = 0,
      HDR_PQ = 1,
      HDR_HLG = 2,
      HDR_PQ_BT2020 = 3,
      HDR_HLG_BT2020 = 4,
      HDR_USER_DEFINED = 5,
      SDR_BT709 = 6,
      SDR_BT2020 = 7,
      SDR_BT470BG = 8
    }

    /// <summary>
    /// Implicit numbering gives Off = 0, First = 1, Mid = 2, Last = 3.
    /// </summary>
    public enum SegmentModeType {
      SegmentMode_Off = 0,
      SegmentMode_First,
      SegmentMode_Mid,
      SegmentMode_Last
    }

    /// <summary>
    /// Levels run 0 to 6 in steps of one, unlike the JPEG 2000 compressor's LOG_LEVEL values, so
    /// the two enums cannot be cast into each other.
    /// </summary>
    public enum LogLevels {
      LL_SILENT = 0,
      LL_ERROR = 1,
      LL_WARNING = 2,
      LL_INFO = 3,
      LL_NOTICE = 4,
      LL_VERBOSE = 5,
      LL_DETAILS = 6
    }

    /// <summary>
    /// Same fetch, wrap and rethrow steps as the other property names; each access returns a new
    /// non-owning PropertyName, or null when the native getter returns zero.
    /// </summary>
    public static PropertyName Preset {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_Preset_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName Threads {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_Threads_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName QP {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_QP_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName BitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_BitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName MaximumBitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_MaximumBitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName Profile {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_Profile_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName LevelTier {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_LevelTier_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName Level {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_Level_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName IntraPeriod {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_IntraPeriod_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName DecodingRefreshMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_DecodingRefreshMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName GopSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_GopSize_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName NumPasses {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_NumPasses_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName Pass {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_Pass_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    /// <summary>
    /// Follows the same non-owning wrap and pending-exception check as the other property names of
    /// this type.
    /// </summary>
    public static PropertyName StatsFile {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_StatsFile_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName HdrMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_HdrMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName SegmentMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_SegmentMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName EnablePerceptualQPAdaptation {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_EnablePerceptualQPAdaptation_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName TileColumns {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_TileColumns_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName TileRows {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_TileRows_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName EnableDecodingParameterSet {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_EnableDecodingParameterSet_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName EnableVuiParameters {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_EnableVuiParameters_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName EnableHrdParameters {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_EnableHrdParameters_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName EnableAccessUnitDelimiters {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_EnableAccessUnitDelimiters_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName EnableBufferingPeriodSEI {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_EnableBufferingPeriodSEI_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName EnablePictureTimingSEI {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_EnablePictureTimingSEI_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName EnableDecodingUnitInfoSEI {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_EnableDecodingUnitInfoSEI_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    /// <summary>
    /// Last property name of this type; same pattern as Preset.
    /// </summary>
    public static PropertyName LogLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferH266Compressor_LogLevel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    /// <summary>
    /// Creates the native H.266 compressor with ownership set to true, so Dispose on this wrapper
    /// will delete it.
    /// </summary>
    public FraunhoferH266Compressor() : this(ModulePINVOKE.new_CodeBookProperty_FraunhoferH266Compressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }


  /// <summary>
  /// Wraps the native FFV1 compressor with the same handle, upcast and dispose scheme as
  /// FraunhoferH266Compressor, using its own native create, upcast and delete calls.
  /// </summary>
  public class Ffv1Compressor : CodeBookProperty.VideoCompressor {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base class gets the upcast pointer; this class keeps the derived pointer for its own
    /// native calls.
    /// </summary>
    public Ffv1Compressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_Ffv1Compressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null object gives a zero handle instead of throwing.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(Ffv1Compressor obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes the native object only if it is owned and the handle is non-zero, zeroes the handle
    /// so repeat calls do nothing here, then calls base.Dispose while still holding the lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_Ffv1Compressor(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Only 1 and 3 are named; 0 and 2 have no member, so default(VersionType) matches neither.
    /// </summary>
    public enum VersionType {
      VERSION_1 = 1,
      VERSION_3 = 3
    }

    /// <summary>
    /// Values run 0 to 2, with Golomb-Rice as 0 and therefore the default.
    /// </summary>
    public enum CoderType {
      CODER_GOLOMB_RICE = 0,
      CODER_RANGE_DEFAULT = 1,
      CODER_RANGE_CUSTOM = 2
    }

    /// <summary>
    /// Implicit numbering gives CONTEXT_SMALL = 0 and CONTEXT_LARGE = 1.
    /// </summary>
    public enum ContextType {
      CONTEXT_SMALL,
      CONTEXT_LARGE
    }

    /// <summary>
    /// Same fetch, wrap and rethrow steps as the other compressors' property names.
    /// </summary>
    public static PropertyName Version {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ffv1Compressor_Version_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName Coder {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ffv1Compressor_Coder_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName Context {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ffv1Compressor_Context_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName GopLength {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ffv1Compressor_GopLength_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName Threads {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ffv1Compressor_Threads_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName Slices {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ffv1Compressor_Slices_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName EnableSliceCrc {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ffv1Compressor_EnableSliceCrc_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    public static PropertyName Pass {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ffv1Compressor_Pass_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    /// <summary>
    /// Last property name of this type; a null result means the native getter returned a zero
    /// pointer.
    /// </summary>
    public static PropertyName PassLogFile {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_Ffv1Compressor_PassLogFile_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

    /// <summary>
    /// Creates the native FFV1 compressor with ownership true, so this wrapper's Dispose deletes
    /// it.
    /// </summary>
    public Ffv1Compressor() : this(ModulePINVOKE.new_CodeBookProperty_Ffv1Compressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }


  public partial class FraunhoferJpegXsCompressor : CodeBookProperty.VideoCompressor {
    /// <summary>
    /// Derived-level native pointer, kept apart from the base class's upcast pointer and zeroed by
    /// Dispose.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to the base class, and the unconverted pointer is kept here for JPEG
    /// XS native calls.
    /// </summary>
    public FraunhoferJpegXsCompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_FraunhoferJpegXsCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for a null object, so native calls receive zero instead of a null
    /// reference exception.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(FraunhoferJpegXsCompressor obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same single-deletion scheme as the other wrappers: delete only when owned and non-zero,
    /// clear ownership first, zero the handle, then call base.Dispose inside the lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_FraunhoferJpegXsCompressor(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// This type's one property name, fetched and wrapped without ownership, with any pending
    /// native exception rethrown.
    /// </summary>
    public static PropertyName Threads {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_FraunhoferJpegXsCompressor_Threads_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    } 

  }


}
