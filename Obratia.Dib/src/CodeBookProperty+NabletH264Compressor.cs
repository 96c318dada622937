/*
 * Wraps native video compressor objects, nested in CodeBookProperty, and routes every native call
 * through ModulePINVOKE. Each wrapper keeps a HandleRef to its own native pointer and gives its
 * VideoCompressor base the pointer returned by a per-type upcast call, so two handles refer to one
 * native object. Static PropertyName getters return fresh wrappers around native setting-name
 * objects, marked as not owning them. The getters and the parameterless constructors check
 * SWIGPendingException after their native call, so a native error surfaces as a managed exception
 * at that point. Where Dispose is overridden, this type's handle is released before base.Dispose
 * runs, all inside one lock on the instance.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  /// <summary>
  /// Wraps a native object as a VideoCompressor and keeps its own handle, so it can delete that
  /// object through its own delete entry point instead of leaving deletion to the base.
  /// </summary>
  public class Mpeg2Recompressor : CodeBookProperty.VideoCompressor {
    /// <summary>
    /// Handle to the native object as this type sees it; a zero handle marks the wrapper as
    /// released, which Dispose both tests and sets.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose deletes it. The base
    /// receives the upcast pointer and this class keeps the unconverted one. HandleRef(this, ...)
    /// keeps this wrapper from being collected while a native call that takes the handle is still
    /// running.
    /// </summary>
    public Mpeg2Recompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_Mpeg2Recompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the handle for native calls; a null wrapper gives a zero pointer instead of
    /// throwing, so null can be passed to native code as a null pointer. After Dispose the stored
    /// handle is zero too, so a disposed wrapper also yields a zero pointer.
    /// </summary>
    public static HandleRef getCPtr(Mpeg2Recompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Releases the native object at most once: the first call deletes it if owned and zeroes the
    /// handle, and later calls find a zero handle, skip the delete and only forward to the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking on the instance serializes concurrent Dispose calls, so two threads cannot both
      // see a non-zero handle and both delete.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // The ownership flag is cleared before the delete, so any later pass through this block
          // finds it false and cannot delete again.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Runs only for owning wrappers; a wrapper built with cMemoryOwn false skips it and
            // leaves the native object to its owner.
            ModulePINVOKE.delete_CodeBookProperty_Mpeg2Recompressor(swigCPtr);
          }
          // The handle is zeroed whether or not this wrapper owned the object, so later Dispose
          // calls skip this block and getCPtr returns a zero pointer.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs on every call, including repeat calls, and only after this type's handle has been
        // cleared; what it frees is up to the base and its own state.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Allocates a new native object and passes true for ownership, so Dispose on this wrapper
    /// deletes it.
    /// </summary>
    public Mpeg2Recompressor() : this(ModulePINVOKE.new_CodeBookProperty_Mpeg2Recompressor(), true) {
      // The allocation reports failure through the pending-exception slot rather than by throwing,
      // and this check rethrows it before the constructor returns.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class McwH265Compressor : CodeBookProperty.VideoCompressor {

    /// <summary>
    /// Key for the MinKeyFrameInterval setting. Each read calls the native getter again and builds
    /// a new wrapper marked as not owning the native object; nothing is cached on the managed side.
    /// </summary>
    public static PropertyName MinKeyFrameInterval {
      get {
        // The native getter takes no arguments, so the result does not depend on any instance;
        // that is why the property is static.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH265Compressor_MinKeyFrameInterval_get();
        // A zero pointer becomes null rather than a wrapper, so callers must handle a null key.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The check runs after the wrapper is built, so when a native error is pending the wrapper
        // is dropped and the exception is thrown instead.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same lookup as MinKeyFrameInterval, using the native getter for the maximum interval; null
    /// on a zero pointer.
    /// </summary>
    public static PropertyName MaxKeyFrameInterval {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH265Compressor_MaxKeyFrameInterval_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same non-owning lookup for the Variants key; a new wrapper on each read, null when the
    /// getter returns a zero pointer.
    /// </summary>
    public static PropertyName Variants {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_McwH265Compressor_Variants_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Log levels with explicit numbers: LL_None is -1, below LL_Error at 0, and the rest rise by
    /// one up to LL_Full at 5. Because the numbers are explicit, reordering members leaves their
    /// values unchanged.
    /// </summary>
    public enum LogLevelType {
      LL_None = -1,
      LL_Error = 0,
      LL_Warning = 1,
      LL_Info = 2,
      LL_Frame = 3,
      LL_Debug = 4,
      LL_Full = 5
    }

    /// <summary>
    /// Allocates a native object and chains to the (IntPtr, bool) constructor with ownership true,
    /// then rethrows any error the allocation left pending.
    /// </summary>
    public McwH265Compressor() : this(ModulePINVOKE.new_CodeBookProperty_McwH265Compressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class NvidiaCompressor : CodeBookProperty.VideoCompressor {
    /// <summary>
    /// This type's own handle to the native object, kept beside the upcast handle the base holds.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Wraps an existing pointer the same way as the other wrappers: the base gets the upcast
    /// pointer, this field keeps the original, and cMemoryOwn goes to the base unchanged.
    /// </summary>
    public NvidiaCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_NvidiaCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Maps a null wrapper to a zero pointer; otherwise returns the stored handle as it is.
    /// </summary>
    public static HandleRef getCPtr(NvidiaCompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Wraps a native VideoCompressor object, owned or borrowed according to cMemoryOwn. It groups
  /// nested enums with static PropertyName keys for its settings; the enum values carry explicit
  /// numbers.
  /// </summary>
  public class NabletH264Compressor : CodeBookProperty.VideoCompressor {
    /// <summary>
    /// Handle under this type's view of the native object; Dispose zeroes it, and getCPtr returns
    /// it as it is.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the upcast pointer and this field the original, so the derived and base
    /// levels each hold a handle into the same native object.
    /// </summary>
    public NabletH264Compressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_NabletH264Compressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero pointer for a null wrapper, and also for a disposed one, because Dispose
    /// resets the field.
    /// </summary>
    public static HandleRef getCPtr(NabletH264Compressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same release order as the other wrappers: delete the owned native object, zero this handle,
    /// then dispose the base, all under the instance lock. Repeat calls skip straight to the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Reached only while the ownership flag is still set, and the line above clears it
            // first, so this delete runs at most once per wrapper.
            ModulePINVOKE.delete_CodeBookProperty_NabletH264Compressor(swigCPtr);
          }
          // Zeroed even for a borrowed object, which marks the wrapper as released without
          // touching native memory.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Called inside the lock and on every call, so base disposal is serialized with this
        // type's release.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Numbers are explicit and leave gaps (3 jumps to 10, 12 to 20, 23 to 40, and so on), so a
    /// member's value cannot be worked out from its position; any new member needs an unused
    /// number, because a reused one makes two names equal.
    /// </summary>
    public enum ConstraintType {
      Unconstrained = 0,
      Intra_50 = 1,
      Intra_100 = 2,
      Intra_200 = 3,
      Intra_4K_422 = 10,
      Intra_2K_422 = 11,
      Intra_HD_422 = 12,
      LongGOP_422_G50 = 20,
      LongGOP_422_G25 = 21,
      LongGOP_420_G12 = 22,
      LongGOP_420_G6 = 23,
      Intra_50_RP2027 = 40,
      Intra_100_RP2027 = 41,
      Intra_200_RP2027 = 42,
      XAVC_HD_LongGOP_422_XD_25 = 50,
      XAVC_HD_LongGOP_422_XD_35 = 51,
      XAVC_HD_LongGOP_422_XD_50 = 52,
      XAVC_HD_LongGOP_420_M4_40 = 60,
      XAVC_HD_LongGOP_420_M4_80 = 61,
      XAVC_HD_LongGOP_420_M4_126 = 62,
      XAVC_HD_LongGOP_420_M4_156 = 63,
      XAVC_HD_LongGOP_420_M4_188 = 64,
      XAVC_4K_LongGOP_420_XD_188 = 70,
      XAVC_4K_LongGOP_420_XD_300 = 71,
      XAVC_4K_LongGOP_422_XD_100 = 80,
      XAVC_4K_LongGOP_422_XD_140 = 81,
      XAVC_4K_LongGOP_422_XD_200 = 82,
      XAVC_4K_LongGOP_420_M4_188 = 90,
      XAVC_4K_LongGOP_420_M4_300 = 91,
      XAVC_HD_Intra_50_CBG = 110,
      XAVC_HD_Intra_100_CBG = 111,
      XAVC_HD_Intra_200_CBG = 112,
      XAVC_HD_Intra_100_VBR = 113,
      XAVC_2K_Intra_100_CBG = 114,
      XAVC_4K_Intra_300_CBG = 115,
      XAVC_4K_Intra_480_CBG = 116,
      XAVC_2K_Intra_100_VBR = 117,
      XAVC_4K_Intra_300_VBR = 118,
      XAVC_4K_Intra_480_VBR = 119
    }

    /// <summary>
    /// Auto is 0, so an unset field of this type reads as Auto; the numbers 2 to 4 have no name.
    /// </summary>
    public enum CpuModeType {
      Auto = 0,
      None = 1,
      SSE2 = 5,
      SSE3 = 6,
      SSE4 = 7,
      AVX = 8
    }

    /// <summary>
    /// CAVLC is 0, so default(EntropyEncodingType) is CAVLC.
    /// </summary>
    public enum EntropyEncodingType {
      CAVLC = 0,
      CABAC = 1
    }

    /// <summary>
    /// Frame is 0 and is the default value; MBAFF follows at 2.
    /// </summary>
    public enum InterlaceModeType {
      Frame = 0,
      Field = 1,
      MBAFF = 2
    }

    /// <summary>
    /// Constrained_Baseline is numbered 7 at the end rather than next to Baseline at 0, so ordering
    /// by value does not put the two together.
    /// </summary>
    public enum ProfileType {
      Baseline = 0,
      Main = 1,
      Extended = 2,
      High = 3,
      High_10 = 4,
      High_422 = 5,
      High_444 = 6,
      Constrained_Baseline = 7
    }

    /// <summary>
    /// CBR is 0 and is the default; the numbers run without gaps from 0 to 3.
    /// </summary>
    public enum RateControlMethodType {
      CBR = 0,
      VBR = 1,
      Intra = 2,
      TQM = 3
    }

    /// <summary>
    /// No member is 0, so default(VideoFormatType) is an unnamed value; PAL is 1 and NTSC is 2.
    /// </summary>
    public enum VideoFormatType {
      PAL = 1,
      NTSC = 2
    }

    public enum WriteParameterSetType {
      IDR = 0,
      I = 1
    }

    /// <summary>
    /// Key for the Constraint setting. This and every key below calls its own native getter on each
    /// read, wraps a non-zero result without ownership, returns null for zero, and rethrows a
    /// pending native error after wrapping.
    /// </summary>
    public static PropertyName Constraint {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_Constraint_get();
        // False is passed for ownership, so this wrapper is marked as not owning the native object
        // it points to.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Profile {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_Profile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Level {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_Level_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key whose name pairs with MaximumIDRInterval and ForceStrictIDRInterval below; each of the
    /// three has its own getter and its own wrapper.
    /// </summary>
    public static PropertyName InstantaneousDecodingRefreshPeriod {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_InstantaneousDecodingRefreshPeriod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ReorderingDelay {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_ReorderingDelay_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableAdaptiveBSlices {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EnableAdaptiveBSlices_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Separate native getter from InstantaneousDecodingRefreshPeriod, so the two keys are distinct
    /// objects, not aliases.
    /// </summary>
    public static PropertyName MaximumIDRInterval {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_MaximumIDRInterval_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for ForceStrictIDRInterval; null when its getter returns a zero pointer.
    /// </summary>
    public static PropertyName ForceStrictIDRInterval {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_ForceStrictIDRInterval_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableBReferenceSlices {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EnableBReferenceSlices_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableBHierarchicalCoding {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EnableBHierarchicalCoding_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the entropy coding setting; EntropyEncodingType is declared in this class beside it.
    /// </summary>
    public static PropertyName EntropyCodingMethod {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EntropyCodingMethod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the interlace setting; InterlaceModeType is declared in this class beside it.
    /// </summary>
    public static PropertyName InterlaceMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_InterlaceMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ReferenceFrameCount {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_ReferenceFrameCount_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ConcurrentFrameCount {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_ConcurrentFrameCount_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MotionSearchRange {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_MotionSearchRange_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the rate control setting; RateControlMethodType, declared above, has four members,
    /// numbered 0 to 3.
    /// </summary>
    public static PropertyName RateControlMethod {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_RateControlMethod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MacroBlockRateControlComplexity {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_MacroBlockRateControlComplexity_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// One of three bit-rate keys, with BitRate and MaximumBitRate; each comes from its own getter.
    /// </summary>
    public static PropertyName BitRateBufferSize {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_BitRateBufferSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BitRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_BitRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaximumBitRate {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_MaximumBitRate_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableNalHRD {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EnableNalHRD_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Deblocking is covered by three keys: this switch and the alpha and beta offsets that follow.
    /// </summary>
    public static PropertyName EnableDeblockingFilter {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EnableDeblockingFilter_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DeblockingAlphaOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_DeblockingAlphaOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DeblockingBetaOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_DeblockingBetaOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableSceneCutDetection {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EnableSceneCutDetection_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SliceCount {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_SliceCount_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for MaximumSliceSize, read separately from SliceCount above.
    /// </summary>
    public static PropertyName MaximumSliceSize {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_MaximumSliceSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableMBSOnly {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EnableMBSOnly_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Intra block sizes have three keys (16x16, 8x8, 4x4), and the inter keys below follow the
    /// same three sizes.
    /// </summary>
    public static PropertyName EnableIntra16x16 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EnableIntra16x16_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableIntra8x8 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EnableIntra8x8_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableIntra4x4 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EnableIntra4x4_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// First of three inter block-size keys, matching the three intra keys above.
    /// </summary>
    public static PropertyName EnableInter16x16 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EnableInter16x16_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableInter8x8 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EnableInter8x8_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableInter4x4 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_EnableInter4x4_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CalculateStatistics {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_CalculateStatistics_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the video format setting; VideoFormatType, declared above, has no zero member.
    /// </summary>
    public static PropertyName VideoFormat {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_VideoFormat_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key for the CPU mode setting; CpuModeType, declared above, defaults to Auto at 0.
    /// </summary>
    public static PropertyName CpuMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_CpuMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ThreadCount {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_ThreadCount_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName WriteSingleSeiPerNalu {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_WriteSingleSeiPerNalu_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// WriteSPS and WritePPS are separate keys with separate getters.
    /// </summary>
    public static PropertyName WriteSPS {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_WriteSPS_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName WritePPS {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_WritePPS_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The maximum size limits have four keys, one each for I, P, B and BRef frames; the fixed
    /// limits below repeat the same four.
    /// </summary>
    public static PropertyName MaximumIFrameSizeLimit {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_MaximumIFrameSizeLimit_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaximumPFrameSizeLimit {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_MaximumPFrameSizeLimit_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaximumBFrameSizeLimit {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_MaximumBFrameSizeLimit_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaximumBRefFrameSizeLimit {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_MaximumBRefFrameSizeLimit_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// First of four fixed size-limit keys, for I, P, B and BRef frames, matching the four maximum
    /// keys above.
    /// </summary>
    public static PropertyName FixedIFrameSizeLimit {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_FixedIFrameSizeLimit_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FixedPFrameSizeLimit {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_FixedPFrameSizeLimit_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FixedBFrameSizeLimit {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_FixedBFrameSizeLimit_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FixedBRefFrameSizeLimit {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_FixedBRefFrameSizeLimit_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Quantizer keys number three, for I, P and B frames; unlike the size limits, there is no BRef
    /// key.
    /// </summary>
    public static PropertyName QuantI {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_QuantI_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName QuantP {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_QuantP_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName QuantB {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NabletH264Compressor_QuantB_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a native object and chains to the (IntPtr, bool) constructor with ownership true,
    /// so the base and this class both get handles and Dispose deletes the object.
    /// </summary>
    public NabletH264Compressor() : this(ModulePINVOKE.new_CodeBookProperty_NabletH264Compressor(), true) {
      // Rethrows any error the native allocation left pending, so a failed allocation ends this
      // constructor with an exception.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
}
}
