/*
 * Exposes native video converter objects and their named settings to managed code, all nested
 * inside CodeBookProperty. Each converter class keeps a handle to its native object and passes an
 * upcast pointer to the VideoConverter base. Dispose deletes the native object only while the
 * wrapper still owns it, clears the handle, and then always hands off to the base. Static
 * properties each fetch a PropertyName from a native getter, wrap it without taking ownership, and
 * rethrow any native error recorded during the call. HalideVplConverter also declares enums whose
 * members list the option values for its settings.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  public partial class GamutLevelConverter : Obratia.Dib.CodeBookProperty.VideoConverter, SelectableComputeSwigInterface {
    /// <summary>
    /// Releases the native GamutLevelConverter once, then always calls the base so the base can
    /// release the pointer it was given.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking on the wrapper makes concurrent Dispose calls on one instance run one after
      // another, so only the first one can see a nonzero handle and delete it.
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // The native delete runs only when this wrapper owns the object. Wrappers built with
          // cMemoryOwn false leave the native object alive and only drop their handle.
          if (swigCMemOwn) {
            // The ownership flag is cleared before the delete call, so a later or nested Dispose
            // cannot delete the same native object a second time.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_GamutLevelConverter(swigCPtr);
          }
          // A zeroed handle makes every later Dispose skip the delete branch. getCPtr-style
          // callers would then pass a zero pointer instead of a freed one.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs even when the handle was already zero, so the base's own cleanup is never skipped
        // by a repeated Dispose.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Hides this member from editor completion lists. It stays callable through the interface.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef SelectableComputeSwigInterface.GetInterfaceCPtr() {
      // Passes the raw handle to native code, which returns a pointer to the interface part of
      // this object. Wrapping that pointer with this as the owner keeps the wrapper from being
      // collected while the returned HandleRef is in use.
      return new HandleRef(this, ModulePINVOKE.CodeBookProperty_GamutLevelConverter_SelectableComputeSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
}

    /// <summary>
    /// Each read makes a fresh native call and, on success, a new PropertyName wrapper. Two reads
    /// therefore give distinct objects, so compare them by value, not by reference.
    /// </summary>
    public static PropertyName Minimum {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_GamutLevelConverter_Minimum_get();
        // A zero pointer from native code becomes null. A nonzero one is wrapped with cMemoryOwn
        // false, so disposing or finalizing the returned object never frees the native name.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The native getter cannot throw across the call boundary, so it records an error instead.
        // This check turns that record into a managed exception after the call returns. The
        // wrapper built on the line above is then discarded.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Maximum {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_GamutLevelConverter_Maximum_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// HalideVplConverter declares a setting with the same name. Each class reads it from its own
    /// native getter, so the class must be named to get the right one.
    /// </summary>
    public static PropertyName ComputeMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_GamutLevelConverter_ComputeMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Follows the same pattern as Minimum: a fresh native read, null on a zero pointer, and a
    /// non-owning wrapper.
    /// </summary>
    public static PropertyName DeviceIndex {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_GamutLevelConverter_DeviceIndex_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a new native object and passes true, so this wrapper owns it and its Dispose deletes
    /// it. The pending-exception check runs only after the chained constructor has stored the
    /// pointer.
    /// </summary>
    public GamutLevelConverter() : this(ModulePINVOKE.new_CodeBookProperty_GamutLevelConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Wraps a native converter that has many named settings, listed below as static PropertyName
  /// getters, plus the enums that describe their option values.
  /// </summary>
  public class HalideVplConverter : Obratia.Dib.CodeBookProperty.VideoConverter {
    /// <summary>
    /// Holds the pointer of the derived native object. The base holds the upcast pointer instead,
    /// and the two can differ.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The native upcast converts cPtr to the base class's pointer before the base stores it. The
    /// derived pointer is kept separately, so native calls specific to this class receive the right
    /// address.
    /// </summary>
    public HalideVplConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_HalideVplConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      // Using this as the HandleRef wrapper keeps the managed object reachable while the handle is
      // passed to native calls.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets callers pass a possibly null wrapper to native code: null maps to a zero handle rather
    /// than throwing.
    /// </summary>
    public static HandleRef getCPtr(HalideVplConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same release order as the other converters: delete only while owned, zero the handle, then
    /// always run the base Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Receives the derived pointer, not the upcast one the base holds, so the matching
            // native destructor is called.
            ModulePINVOKE.delete_CodeBookProperty_HalideVplConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// No values are given, so the members are 0, 1 and 2 in the order listed.
    /// default(COLOR_INTERPOLATION_MODE) is therefore CIM_NONE.
    /// </summary>
    public enum COLOR_INTERPOLATION_MODE {
      CIM_NONE,
      CIM_CLAMP,
      CIM_INTERPOLATE
    }

    /// <summary>
    /// Numbering starts at 1, so CM_CPU is 1, CM_OPENCL 2, CM_CUDA 3, CM_METAL 4 and CM_D3D12 5.
    /// Zero, which is also default(COMPUTE_MODE), has no named member.
    /// </summary>
    public enum COMPUTE_MODE {
      CM_CPU = 1,
      CM_OPENCL,
      CM_CUDA,
      CM_METAL,
      CM_D3D12
    }

    /// <summary>
    /// CS_SPEED is 0 and CS_QUALITY is 1, so an unset field of this type reads as CS_SPEED.
    /// </summary>
    public enum CONVERSION_STRATEGY {
      CS_SPEED,
      CS_QUALITY
    }

    /// <summary>
    /// Holds two names for the value 0, so the remaining members count up from 1.
    /// </summary>
    public enum DEINTERLACE_MODE {
      DM_NONE,
      /// <summary>
      /// DM_WEAVE is an alias of DM_NONE. Both compare equal, and ToString on the value 0 may
      /// return either name, since .NET does not say which of two members sharing a value it picks.
      /// </summary>
      DM_WEAVE = DM_NONE,
      /// <summary>
      /// Continues from the alias above: DM_BLEND is 1, DM_FIELD1 2, DM_FIELD2 3 and DM_SPLIT 4.
      /// </summary>
      DM_BLEND,
      DM_FIELD1,
      DM_FIELD2,
      DM_SPLIT
    }

    /// <summary>
    /// Implicit values: IM_NEAREST 0, IM_LINEAR 1, IM_CUBIC 2 and IM_LANCZOS 3.
    /// </summary>
    public enum INTERPOLATION_MODE {
      IM_NEAREST,
      IM_LINEAR,
      IM_CUBIC,
      IM_LANCZOS
    }

    /// <summary>
    /// Implicit values: RM_DOWN 0, RM_UP 1, RM_NEAREST 2 and RM_DYNAMIC 3, with RM_DOWN as the
    /// default.
    /// </summary>
    public enum ROUNDING_MODE {
      RM_DOWN,
      RM_UP,
      RM_NEAREST,
      RM_DYNAMIC
    }

    /// <summary>
    /// Implicit values: SM_MASK 0, SM_CROP 1 and SM_FILL 2.
    /// </summary>
    public enum SCALE_MODE {
      SM_MASK,
      SM_CROP,
      SM_FILL
    }

    /// <summary>
    /// UT_ABSOLUTE is 0 and UT_RELATIVE is 1. This enum is shared by the ScaleUnitType and
    /// TranslationUnitType settings named below only in the sense that both names refer to a unit
    /// type; the code itself does not link them.
    /// </summary>
    public enum UNIT_TYPE {
      UT_ABSOLUTE,
      UT_RELATIVE
    }

    /// <summary>
    /// Every getter from here on has the same shape: one native call, null on a zero pointer, a
    /// wrapper that does not own the native name, then the pending-error check.
    /// </summary>
    public static PropertyName MatrixCoefficients {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_MatrixCoefficients_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ColorPrimaries {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_ColorPrimaries_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TransferCharacteristics {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_TransferCharacteristics_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoRange {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_VideoRange_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ReferenceBlackLevel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_ReferenceBlackLevel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ReferenceWhiteLevel {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_ReferenceWhiteLevel_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns the PropertyName for this setting, not the setting's current value. Nothing in this
    /// class reads or stores values.
    /// </summary>
    public static PropertyName EnableRangeCompression {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_EnableRangeCompression_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RangeCompressionToe {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_RangeCompressionToe_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RangeCompressionShoulder {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_RangeCompressionShoulder_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RangeCompressionMinimum {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_RangeCompressionMinimum_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RangeCompressionMaximum {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_RangeCompressionMaximum_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RangeCompressionRatio {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_RangeCompressionRatio_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Reads its name through its own native getter, like every other member. A failure in that
    /// getter appears as an exception on this access only.
    /// </summary>
    public static PropertyName ForceSceneReferencedConversion {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_ForceSceneReferencedConversion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName GamutCoercionMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_GamutCoercionMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BitDepth {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_BitDepth_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Subsampling {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_Subsampling_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DeinterlaceMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_DeinterlaceMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ChromaSiting {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_ChromaSiting_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Width and Height are fetched by separate native calls, so each can independently return null
    /// or throw.
    /// </summary>
    public static PropertyName Width {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_Width_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Height {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_Height_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Orientation {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_Orientation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName HorizontalPixelAspectRatio {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_HorizontalPixelAspectRatio_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VerticalPixelAspectRatio {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_VerticalPixelAspectRatio_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The four mask getters and the four crop getters below are separate native reads, and each
    /// returns its own new wrapper.
    /// </summary>
    public static PropertyName LeftMask {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_LeftMask_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RightMask {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_RightMask_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TopMask {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_TopMask_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BottomMask {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_BottomMask_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RoundingMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_RoundingMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName InterpolationMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_InterpolationMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ScaleMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_ScaleMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ScaleUnitType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_ScaleUnitType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TranslationUnitType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_TranslationUnitType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LeftCrop {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_LeftCrop_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RightCrop {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_RightCrop_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TopCrop {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_TopCrop_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BottomCrop {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_BottomCrop_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Alpha {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_Alpha_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Rotation {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_Rotation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName HorizontalScale {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_HorizontalScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VerticalScale {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_VerticalScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName HorizontalTranslation {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_HorizontalTranslation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VerticalTranslation {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_VerticalTranslation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as the other getters. The returned PropertyName does not own its native memory,
    /// so it never frees it.
    /// </summary>
    public static PropertyName TransformationMatrix {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_TransformationMatrix_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Compositions {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_Compositions_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ConversionStrategy {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_ConversionStrategy_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This reads from HalideVplConverter's own native getter, which is separate from the getter
    /// used by GamutLevelConverter.ComputeMode. The option values are given by the COMPUTE_MODE
    /// enum above.
    /// </summary>
    public static PropertyName ComputeMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_ComputeMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DeviceIndex {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_DeviceIndex_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same non-owning pattern, and the result is null whenever the native getter returns a zero
    /// pointer.
    /// </summary>
    public static PropertyName QueueSize {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_QueueSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Topology {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_HalideVplConverter_Topology_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a fresh native converter. If construction records a native error, the
    /// exception is raised here after the pointer has already been stored by the chained
    /// constructor.
    /// </summary>
    public HalideVplConverter() : this(ModulePINVOKE.new_CodeBookProperty_HalideVplConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Wraps a native converter that exposes a single named setting. Its lifetime handling matches
  /// HalideVplConverter.
  /// </summary>
  public class LibavVideoConverter : Obratia.Dib.CodeBookProperty.VideoConverter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes the upcast pointer to the base and keeps the derived pointer here for this class's
    /// own native calls.
    /// </summary>
    public LibavVideoConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_LibavVideoConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Maps a null wrapper to a zero handle so it can be passed straight to native functions.
    /// </summary>
    public static HandleRef getCPtr(LibavVideoConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes the native object only if it is still owned, zeroes the handle, and then always
    /// calls the base Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_LibavVideoConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Creates a new non-owning PropertyName on each read, or returns null if native code returns a
    /// zero pointer.
    /// </summary>
    public static PropertyName FilterGraph {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LibavVideoConverter_FilterGraph_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a native object owned by this wrapper, so Dispose on it deletes the native object.
    /// </summary>
    public LibavVideoConverter() : this(ModulePINVOKE.new_CodeBookProperty_LibavVideoConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public partial class NexGuardVideoWatermarkConverter : Obratia.Dib.CodeBookProperty.VideoConverter {
    /// <summary>
    /// Holds the derived native pointer, separate from the upcast pointer given to the base.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Wraps an existing native object. Whether it is deleted later depends only on cMemoryOwn.
    /// </summary>
    public NexGuardVideoWatermarkConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero handle; otherwise the stored handle is returned unchanged.
    /// </summary>
    public static HandleRef getCPtr(NexGuardVideoWatermarkConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same lock-guarded release as the other converters, so repeated calls are harmless after the
    /// first.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_NexGuardVideoWatermarkConverter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Same non-owning read as the other getters: null on a zero pointer, then the pending-error
    /// check.
    /// </summary>
    public static PropertyName EventMessage {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_EventMessage_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TestOverlay {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_TestOverlay_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns the PropertyName for this setting. Like every getter here, it builds a new
    /// non-owning wrapper on each read.
    /// </summary>
    public static PropertyName Version {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_Version_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  }

}
}
