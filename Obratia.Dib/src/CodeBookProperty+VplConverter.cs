/*
 * Exposes native video-converter objects to managed code through P/Invoke, pairing each managed
 * wrapper with a native pointer held in a HandleRef. VplConverter keeps its own pointer, passes an
 * upcast pointer to its base class, and on Dispose deletes the native object only if the wrapper
 * owns it, then clears the handle so later lookups see a zero pointer. Most members are static
 * properties that each call a native getter, wrap the returned pointer in a PropertyName that does
 * not own it, and rethrow any exception the native side left pending. VideoPropertiesConverter
 * adds a rounding enum, more such property names, and a default constructor that creates and owns
 * a new native object.
 */
namespace Obratia.Dib {
  using global::System;
  using global::System.Runtime.InteropServices;

  public partial class CodeBookProperty : IDisposable {
    public partial class VplConverter : CodeBookProperty.OpenCLConverter, SelectableComputeSwigInterface {
      /// <summary>
      /// Holds this class's own native pointer, with the wrapper itself as the HandleRef owner so
      /// the garbage collector cannot finalize the wrapper while a native call using this handle is
      /// still running. Dispose resets it to IntPtr.Zero, and that zero value is the only state
      /// getCPtr and the Dispose guard use to tell a released wrapper from a live one.
      /// </summary>
      private HandleRef swigCPtr;

      /// <summary>
      /// The base constructor receives the pointer returned by the upcast call, while this class
      /// stores the original cPtr. Each inheritance level keeps the pointer suited to its own
      /// native calls, so the two fields must not be swapped. The cMemoryOwn flag goes only to the
      /// base, which decides whether this wrapper may delete the native object later.
      /// </summary>
      public VplConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VplConverter_SWIGUpcast(cPtr), cMemoryOwn) {
        // Runs after the base constructor has completed, so the base already has its upcast
        // pointer before this level records the derived one.
        swigCPtr = new HandleRef(this, cPtr);
      }

      /// <summary>
      /// Gives native calls the raw handle of a wrapper. A null argument yields a handle around
      /// IntPtr.Zero with no owner object, so callers can pass a missing converter without a null
      /// check. A disposed wrapper also yields a zero handle, because Dispose replaced swigCPtr.
      /// </summary>
      public static HandleRef getCPtr(CodeBookProperty.VplConverter obj) {
        return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }

      /// <summary>
      /// Releases this level's native object, then delegates to the base class. It is safe to call
      /// more than once: the zero-handle check skips the native delete on every call after the
      /// first.
      /// </summary>
      protected override void Dispose(bool disposing) {
        // Locking on the instance serializes concurrent Dispose calls, so two threads cannot both
        // see a non-zero handle and delete the same native object twice.
        lock(this) {
          // A zero handle means this level was already released or never had a pointer, so both
          // the delete and the reset are skipped, but base.Dispose still runs below.
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            // Only a wrapper created with ownership deletes the native object. Wrappers that
            // merely view a native object owned elsewhere just drop their handle.
            if (swigCMemOwn) {
              // The flag is cleared before the native delete, so a repeated or re-entrant Dispose
              // on this thread cannot reach the delete a second time even if the native call fails
              // partway.
              swigCMemOwn = false;
              // Passes the HandleRef rather than the bare IntPtr, which keeps this wrapper
              // reachable until the native delete returns.
              ModulePINVOKE.delete_CodeBookProperty_VplConverter(swigCPtr);
            }
            // Replaces the handle with a zero pointer and no owner, so the wrapper no longer keeps
            // a stale native address and getCPtr returns a zero handle from now on.
            swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
          }
          // Called inside the lock and on every path, including repeated calls, so the base class
          // can release its own upcast pointer under the same serialization.
          base.Dispose(disposing);
        }
      }

      /// <summary>
      /// Hides the member from editor completion. Because it is an explicit interface
      /// implementation, it can only be reached through a SelectableComputeSwigInterface reference,
      /// not through a VplConverter variable.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      HandleRef SelectableComputeSwigInterface.GetInterfaceCPtr() {
        // Asks the native side for the pointer to this object's interface view, starting from the
        // stored derived pointer, and wraps the result with this instance as owner so the wrapper
        // stays alive while the interface pointer is in use. Passing swigCPtr.Handle means a
        // disposed wrapper sends IntPtr.Zero to the native call.
        return new HandleRef(this, ModulePINVOKE.CodeBookProperty_VplConverter_SelectableComputeSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
      }

      /// <summary>
      /// Every static property below follows the same steps: call the matching native getter, turn
      /// a zero pointer into null, otherwise wrap the pointer in a new PropertyName created with
      /// ownership false so disposing that wrapper does not delete the native object, then check
      /// for a pending native exception before returning. Each read builds a fresh wrapper, so two
      /// reads of the same property are separate objects and should be compared by value, not by
      /// reference.
      /// </summary>
      public static PropertyName EvaluationLogo { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_EvaluationLogo_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// The pending-exception check runs after the wrapper is built, so if the native getter
      /// reported an error, the wrapper just created is discarded and the caller receives the
      /// exception instead of a value.
      /// </summary>
      public static PropertyName TimeCompressionRatioNumerator { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_TimeCompressionRatioNumerator_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Exposed as a separate name from the numerator property, so code that sets a ratio has to
      /// look up and use both names.
      /// </summary>
      public static PropertyName TimeCompressionRatioDenominator { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_TimeCompressionRatioDenominator_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName TimeCompressionQualityMetrics { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_TimeCompressionQualityMetrics_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Has the same shape as the external variant on the next line and differs only in which
      /// native getter supplies the pointer. Choosing the wrong one gives a valid but different
      /// property name, not an error.
      /// </summary>
      public static PropertyName UserUseExplicitMatrix { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserUseExplicitMatrix_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName ExternalUseExplicitMatrix { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_ExternalUseExplicitMatrix_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName ProcessSimpleImage { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_ProcessSimpleImage_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Read-only, with no setter. The name object comes from native code, and nothing in managed
      /// code can replace it.
      /// </summary>
      public static PropertyName UserBlurAmount { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserBlurAmount_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserBlurKernelWidth { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserBlurKernelWidth_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserSharpenAmount { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserSharpenAmount_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserSharpenKernelWidth { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserSharpenKernelWidth_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserContrastAmount { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserContrastAmount_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// If the native getter returns a zero pointer and no exception is pending, the result is
      /// null, so callers passing it to other native calls must handle null themselves.
      /// </summary>
      public static PropertyName UserNoiseReductionKernelWidth { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserNoiseReductionKernelWidth_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserGammaCorrectionAmount { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserGammaCorrectionAmount_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserSaturationAmount { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserSaturationAmount_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserDynamicRangeAmount { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserDynamicRangeAmount_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserPrecisionDithering { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserPrecisionDithering_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Only yields a property name. The values it may take are not defined here, although
      /// VideoPropertiesConverter.RoundingMethods below is one enum declared in this file.
      /// </summary>
      public static PropertyName UserRoundingMode { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserRoundingMode_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserVerticalLowpassFiltering { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserVerticalLowpassFiltering_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Looked up from native code on each access. Caching the returned object is possible because
      /// the wrapper does not own the native name, but the cache lives only as long as the native
      /// object does.
      /// </summary>
      public static PropertyName UserResizeKernel { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserResizeKernel_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserLanczosSensitivity { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserLanczosSensitivity_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserChromaInterpolator { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserChromaInterpolator_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserRotation { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserRotation_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Obtained the same way as the property names around it. Any native error during lookup
      /// surfaces as a managed exception from this getter.
      /// </summary>
      public static PropertyName UserAspectRatioChangeAlgorithm { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserAspectRatioChangeAlgorithm_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserOutputAspectRatio { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserOutputAspectRatio_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// A static accessor, so it can be read without any VplConverter instance and is not affected
      /// when an instance is disposed.
      /// </summary>
      public static PropertyName TreatSDInputAs16x9 { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_TreatSDInputAs16x9_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName TreatHDInputAs14x9 { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_TreatHDInputAs14x9_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Its getter takes no argument and never touches swigCPtr, so it returns the same native
      /// name whether or not any converter exists.
      /// </summary>
      public static PropertyName AutomaticCropAndMask { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_AutomaticCropAndMask_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// The four crop properties that start here differ only in the native getter each one calls.
      /// A caller setting all four sides needs four separate lookups.
      /// </summary>
      public static PropertyName UserCropValues_Top { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserCropValues_Top_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserCropValues_Bottom { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserCropValues_Bottom_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserCropValues_Left { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserCropValues_Left_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserCropValues_Right { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserCropValues_Right_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// The mask properties repeat the four-side layout of the crop properties above, each with
      /// its own native getter, so crop and mask names are never interchangeable.
      /// </summary>
      public static PropertyName UserMaskValues_Top { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserMaskValues_Top_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserMaskValues_Bottom { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserMaskValues_Bottom_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserMaskValues_Left { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserMaskValues_Left_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserMaskValues_Right { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserMaskValues_Right_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Like every getter here, it checks the pending-exception state only once, after the call,
      /// so an error raised during this lookup cannot leak into the next property read.
      /// </summary>
      public static PropertyName UserMaskMode { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserMaskMode_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserMaskColor { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserMaskColor_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Y, Cb, Cr and A on the next lines follow the same null-or-non-owning-wrapper steps as the
      /// longer names, using their own native getters.
      /// </summary>
      public static PropertyName Y { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Y_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName Cb { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Cb_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName Cr { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_Cr_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName A { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_A_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Returns a name object only. The name has no effect on a converter until some other call
      /// uses it.
      /// </summary>
      public static PropertyName DisableMetadataPropagation { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_DisableMetadataPropagation_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Gives the path property's name, not a path. The value itself is stored and read through
      /// calls outside this class.
      /// </summary>
      public static PropertyName UserLutPath { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserLutPath_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Paired with the inverse conversion type on the next line. Each has its own native getter,
      /// so they yield different name objects.
      /// </summary>
      public static PropertyName UserLutConversionType { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserLutConversionType_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserLutInverseConversionType { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserLutInverseConversionType_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// The three properties starting here differ only in the native getter they call, and each is
      /// named with its digits as they stand.
      /// </summary>
      public static PropertyName LinesAtTop512 { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_LinesAtTop512_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName LinesAtTop486 { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_LinesAtTop486_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName LinesAtTop608 { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_LinesAtTop608_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Starts a group of properties whose names share the IntToInt wording. Each still has its
      /// own native getter and no shared state with the others.
      /// </summary>
      public static PropertyName AutoDetectInterlacedToInterlacedConversion { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_AutoDetectInterlacedToInterlacedConversion_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserIntToIntDeinterlaceMode { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserIntToIntDeinterlaceMode_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserIntToIntDeinterlaceDecimationKeepUppers { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserIntToIntDeinterlaceDecimationKeepUppers_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserIntToIntInterlaceMode { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserIntToIntInterlaceMode_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserAutoDetectIntToIntConvQualityLevel { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserAutoDetectIntToIntConvQualityLevel_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// The four telecine-related properties starting here are looked up independently. Reading
      /// one never triggers a lookup or an exception check for another.
      /// </summary>
      public static PropertyName UserApplyInverseTelecine { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserApplyInverseTelecine_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserApplyCautiousInverseTelecine { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserApplyCautiousInverseTelecine_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserApplySingleDetectionInverseTelecine { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserApplySingleDetectionInverseTelecine_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName UserApplyFixedCadenceInverseTelecine { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserApplyFixedCadenceInverseTelecine_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Wrapped with ownership false like the others, so disposing the returned PropertyName
      /// leaves the native name intact for later reads.
      /// </summary>
      public static PropertyName UserTelecinePatternMode { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserTelecinePatternMode_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// The last property of VplConverter. It uses the same null check, non-owning wrapper and
      /// pending-exception check as every property above.
      /// </summary>
      public static PropertyName UserFirstRepeatedFieldPosition { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VplConverter_UserFirstRepeatedFieldPosition_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
    }

    public partial class VideoPropertiesConverter : CodeBookProperty.VideoConverter {
      /// <summary>
      /// The members take the implicit values 0 through 4 in declaration order: None is 0, Override
      /// is 1, Down is 2, Up is 3 and Nearest is 4. Reordering them or inserting a new member
      /// changes the integer each name stands for wherever that integer is stored or passed on.
      /// </summary>
      public enum RoundingMethods {
        None,
        Override,
        Down,
        Up,
        Nearest
      }

      /// <summary>
      /// The VideoPropertiesConverter properties use the same lookup steps as those of
      /// VplConverter, calling native getters named for this class instead.
      /// </summary>
      public static PropertyName ChromaSiting { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_ChromaSiting_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Like its neighbours, it is static and needs no VideoPropertiesConverter instance to read.
      /// </summary>
      public static PropertyName MaxCLL { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_MaxCLL_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName MaxFALL { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_MaxFALL_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Returns a single name object. Any splitting of the value into components happens wherever
      /// the value is read, not here.
      /// </summary>
      public static PropertyName MasteringDisplayColorPrimaries { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_MasteringDisplayColorPrimaries_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      /// <summary>
      /// Forms a pair with the minimum-luminance property on the next line. Each has its own native
      /// getter, so the two names are distinct objects.
      /// </summary>
      public static PropertyName MasteringDisplayMaxLuminance { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_MasteringDisplayMaxLuminance_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
      public static PropertyName MasteringDisplayMinLuminance { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoPropertiesConverter_MasteringDisplayMinLuminance_get(); PropertyName ret = cPtr == IntPtr.Zero ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

      /// <summary>
      /// Creates a new native object and chains to the two-argument constructor with ownership
      /// true, so this wrapper is the one that deletes the native object when it is disposed. The
      /// native allocation happens before any managed field is set.
      /// </summary>
      public VideoPropertiesConverter() : this(ModulePINVOKE.new_CodeBookProperty_VideoPropertiesConverter(), true) {
        // Checked after construction has chained through, because a native constructor failure is
        // only reported through the pending-exception state. If one is pending the constructor
        // throws, and the caller never receives the partly built wrapper.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }
    }
  }
}
