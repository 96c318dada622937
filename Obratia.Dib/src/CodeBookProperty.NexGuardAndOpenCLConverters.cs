/*
 * Exposes native video converter objects to C# as classes nested in CodeBookProperty, each
 * deriving from CodeBookProperty.VideoConverter. Four of the classes keep a HandleRef to their own
 * native pointer. They pass a base-typed pointer, obtained through an upcast call, to the
 * VideoConverter constructor, and they delete the native object in Dispose only while they own it.
 * Static PropertyName getters fetch keys from the native module and wrap them without ownership.
 * Getters and parameterless constructors check ModulePINVOKE.SWIGPendingException after their
 * native call and rethrow any error the native side recorded, so failures surface as managed
 * exceptions at the call that caused them.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : global::System.IDisposable {
  /// <summary>
  /// Wraps one native converter object and, through SelectableComputeSwigInterface, can hand out a
  /// pointer to that object's interface view. Instances come either from the parameterless
  /// constructor, which creates and owns a new native object, or from the (IntPtr, bool)
  /// constructor, which wraps an existing pointer under whatever ownership the caller states.
  /// </summary>
  public class NvidiaSuperResConverter : CodeBookProperty.VideoConverter, SelectableComputeSwigInterface {
    /// <summary>
    /// Pointer typed as this derived class, kept apart from the upcast pointer the base class
    /// receives, since the two addresses can differ when the native type has more than one base. It
    /// is reset to IntPtr.Zero in Dispose, and that reset is what makes later Dispose calls skip
    /// the native delete.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base constructor gets the result of the upcast call while this field stores the pointer
    /// unchanged, so each level of the hierarchy uses the address it expects. cMemoryOwn true makes
    /// this wrapper responsible for deleting the native object; pass false when the pointer belongs
    /// to someone else. Building the HandleRef with this keeps the wrapper from being collected
    /// while a native call is using the handle.
    /// </summary>
    public NvidiaSuperResConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_NvidiaSuperResConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Static so it accepts null: a null wrapper becomes a HandleRef holding IntPtr.Zero, letting
    /// callers pass a native null pointer instead of hitting a NullReferenceException. For a
    /// disposed wrapper the stored handle is already zero, so the result looks the same as for
    /// null.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.NvidiaSuperResConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on the instance so two threads disposing at once cannot both reach the
    /// native delete. Trace for a wrapper built with (ptr, true): the handle is nonzero and owned,
    /// so the flag is cleared, the native object deleted and the handle zeroed. A second call finds
    /// the handle zero and goes straight to base.Dispose. With (ptr, false), the delete is skipped
    /// but the handle is still zeroed.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // Cleared before the delete so that anything re-entering Dispose during the native
            // call cannot delete the object twice; the inherited flag is also already false by the
            // time base.Dispose runs below.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_NvidiaSuperResConverter(swigCPtr);
          }
          // Zeroed outside the ownership check, so a borrowed pointer is dropped too and getCPtr
          // returns a zero handle afterwards.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Called on every pass, including repeated ones where the handle was already zero, so the
        // base class always gets its own Dispose step.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Explicit implementation, reachable only through a SelectableComputeSwigInterface reference
    /// and hidden from editor completion by the attribute. The native call converts this object's
    /// class pointer into the pointer for its interface view, and wrapping the result with this
    /// ties the wrapper's lifetime to the returned handle.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef SelectableComputeSwigInterface.GetInterfaceCPtr() {
      return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CodeBookProperty_NvidiaSuperResConverter_SelectableComputeSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Creates a new native object and wraps it with ownership set, so Dispose will delete it. The
    /// pending-exception check runs after the chained constructor, meaning the wrapper and both
    /// handles already exist when a native error is rethrown.
    /// </summary>
    public NvidiaSuperResConverter() : this(ModulePINVOKE.new_CodeBookProperty_NvidiaSuperResConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Members carry explicit numbers: 0 to 4 form one run, and 8 to 11, 12 to 15 and 16 to 19 each
    /// form a run of four starting with a Low member. Nothing is named 5, 6 or 7, so casting one of
    /// those integers gives a value that matches no member and prints as its number. Changing a
    /// number here changes what every cast or stored integer maps to.
    /// </summary>
    public enum QualityLevelType {
      VSR_Bicubic = 0,
      VSR_Low = 1,
      VSR_Medium = 2,
      VSR_High = 3,
      VSR_Ultra = 4,
      Denoise_Low = 8,
      Denoise_Medium = 9,
      Denoise_High = 10,
      Denoise_Ultra = 11,
      Deblur_Low = 12,
      Deblur_Medium = 13,
      Deblur_High = 14,
      Deblur_Ultra = 15,
      HighBitrate_Low = 16,
      HighBitrate_Medium = 17,
      HighBitrate_High = 18,
      HighBitrate_Ultra = 19
    }

    /// <summary>
    /// Every read calls the native getter again and builds a new PropertyName with ownership false,
    /// so the wrapper never deletes the native key, and two reads give two distinct objects. A zero
    /// pointer yields null instead of a wrapper. The pending-exception check runs after the wrap,
    /// so a native error still throws rather than returning that result.
    /// </summary>
    public static PropertyName Width {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaSuperResConverter_Width_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Distinct from OpenCLConverter.Height below, which calls a different native getter despite
    /// the shared name. Being static, it needs no instance: no swigCPtr is passed, so it works
    /// before any converter exists or after Dispose.
    /// </summary>
    public static PropertyName Height {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaSuperResConverter_Height_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Read through its own native getter; it and PixelAspectRatioY below can each come back null
    /// independently.
    /// </summary>
    public static PropertyName PixelAspectRatioX {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaSuperResConverter_PixelAspectRatioX_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PixelAspectRatioY {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaSuperResConverter_PixelAspectRatioY_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Only returns the key; nothing in this getter reads or sets a quality value on any converter
    /// instance.
    /// </summary>
    public static PropertyName QualityLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaSuperResConverter_QualityLevel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Top, Bottom, Left and Right each come from a separate native getter, so a caller needing all
    /// four makes four native calls and four null checks.
    /// </summary>
    public static PropertyName TopAperture {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaSuperResConverter_TopAperture_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BottomAperture {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaSuperResConverter_BottomAperture_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LeftAperture {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaSuperResConverter_LeftAperture_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RightAperture {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaSuperResConverter_RightAperture_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A key read on its own call; the SelectableComputeSwigInterface implementation above does not
    /// consult it.
    /// </summary>
    public static PropertyName ComputeMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaSuperResConverter_ComputeMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last key of this class; like the others, it returns null rather than throwing when the
    /// native getter yields a zero pointer with no pending error.
    /// </summary>
    public static PropertyName DeviceIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaSuperResConverter_DeviceIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

  /// <summary>
  /// Same handle and ownership pattern as NvidiaSuperResConverter, but without
  /// SelectableComputeSwigInterface, so no interface pointer is offered; its parameterless
  /// constructor sits after the property keys.
  /// </summary>
  public class LegacyNexGuardVideoWatermarkConverter : CodeBookProperty.VideoConverter {
    /// <summary>
    /// Pointer typed as this class; the base keeps the upcast pointer, and Dispose zeroes this one.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Upcasts for the base and keeps the raw pointer here; cMemoryOwn decides whether Dispose
    /// later deletes the native object.
    /// </summary>
    public LegacyNexGuardVideoWatermarkConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_LegacyNexGuardVideoWatermarkConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument maps to a zero handle rather than an exception.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.LegacyNexGuardVideoWatermarkConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Locks, clears ownership before the delete, zeroes the handle, then always calls
    /// base.Dispose; a second call only reaches base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_LegacyNexGuardVideoWatermarkConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Values are implicit, so VeryHigh is 0 and VeryLow is 4, and default(WatermarkStrength) is
    /// VeryHigh. Inserting or reordering members shifts the numbers of every member that follows.
    /// </summary>
    public enum WatermarkStrength {
      VeryHigh,
      High,
      Medium,
      Low,
      VeryLow
    }

    /// <summary>
    /// G1 is 0, G2 is 1 and NotDefined is 2, so an unset field or default(WatermarkAlgorithm) reads
    /// as G1 rather than NotDefined.
    /// </summary>
    public enum WatermarkAlgorithm {
      G1,
      G2,
      NotDefined
    }

    /// <summary>
    /// Each access returns a fresh non-owning wrapper, or null on a zero pointer, after checking
    /// for a pending native error.
    /// </summary>
    public static PropertyName InPlace {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNexGuardVideoWatermarkConverter_InPlace_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Distinct from NexGuardVideoWatermarkConverter.LicensePath below; the two call separate
    /// native getters despite sharing a name.
    /// </summary>
    public static PropertyName LicensePath {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNexGuardVideoWatermarkConverter_LicensePath_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Strength {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNexGuardVideoWatermarkConverter_Strength_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Payload {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNexGuardVideoWatermarkConverter_Payload_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AvailableTokens {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNexGuardVideoWatermarkConverter_AvailableTokens_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Key and Keys below are separate entries backed by separate native getters.
    /// </summary>
    public static PropertyName Key {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNexGuardVideoWatermarkConverter_Key_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Version {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNexGuardVideoWatermarkConverter_Version_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Keys {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNexGuardVideoWatermarkConverter_Keys_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like KeyName below, a key of its own, fetched by its own native getter.
    /// </summary>
    public static PropertyName KeyAlgorithm {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNexGuardVideoWatermarkConverter_KeyAlgorithm_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName KeyName {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_LegacyNexGuardVideoWatermarkConverter_KeyName_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native object; any native error recorded during creation is rethrown
    /// only after the wrapper is built.
    /// </summary>
    public LegacyNexGuardVideoWatermarkConverter() : this(ModulePINVOKE.new_CodeBookProperty_LegacyNexGuardVideoWatermarkConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class NexGuardVideoWatermarkConverter : CodeBookProperty.VideoConverter {
    /// <summary>
    /// None is 0, so default(TestOverlayType) is None.
    /// </summary>
    public enum TestOverlayType {
      None,
      SDK,
      Algorithm
    }

    /// <summary>
    /// Default is 2, in the middle of Lightest (0) to Strongest (4), but
    /// default(WatermarkStrengthType) is Lightest, the value 0, not the member named Default.
    /// </summary>
    public enum WatermarkStrengthType {
      Lightest,
      Lighter,
      Default,
      Stronger,
      Strongest
    }

    /// <summary>
    /// Calls a native getter separate from the legacy class's LicensePath, with the same null and
    /// exception handling.
    /// </summary>
    public static PropertyName LicensePath {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_LicensePath_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ApiKey {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_ApiKey_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName License {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_License_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FixedIdrFrameInterval {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_FixedIdrFrameInterval_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Preset, Presets and PresetName below are three separate keys with three native getters.
    /// </summary>
    public static PropertyName Preset {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_Preset_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Strength {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_Strength_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Payload {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_Payload_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Presets {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_Presets_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AlgorithmName {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_AlgorithmName_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName KeyName {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_KeyName_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PresetName {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NexGuardVideoWatermarkConverter_PresetName_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Chains to the (IntPtr, bool) constructor with ownership true, so Dispose is responsible for
    /// the new native object; a pending native error is rethrown only after that chain completes.
    /// </summary>
    public NexGuardVideoWatermarkConverter() : this(ModulePINVOKE.new_CodeBookProperty_NexGuardVideoWatermarkConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Same wrapper pattern as the other converters, without SelectableComputeSwigInterface. It has
  /// the longest list of property keys in the file, and all of them are static and need no
  /// instance.
  /// </summary>
  public class OpenCLConverter : CodeBookProperty.VideoConverter {
    /// <summary>
    /// Pointer typed as this class; the base holds the upcast one, and Dispose zeroes this one.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Upcasts for the base and keeps the raw pointer here; cMemoryOwn decides whether Dispose
    /// deletes the native object.
    /// </summary>
    public OpenCLConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_OpenCLConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument maps to a zero handle rather than an exception.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.OpenCLConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The ownership flag is cleared before the native delete and the handle zeroed afterward, so
    /// repeated calls only reach base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_OpenCLConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// A fresh non-owning wrapper per read; null when the native getter returns a zero pointer.
    /// </summary>
    public static PropertyName ReuseCount {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_ReuseCount_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UserOutputColorSpaceV1 {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_UserOutputColorSpaceV1_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Not the same native getter as NvidiaSuperResConverter.Width; each class resolves its own
    /// keys.
    /// </summary>
    public static PropertyName Width {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_Width_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Height {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_Height_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName HorizontalPixelAspectRatio {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_HorizontalPixelAspectRatio_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VerticalPixelAspectRatio {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_VerticalPixelAspectRatio_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// FrameDuration and TimeScale below come from two separate native calls, so a caller needing
    /// both makes both.
    /// </summary>
    public static PropertyName FrameDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_FrameDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeScale {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_TimeScale_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FieldOrder {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_FieldOrder_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DisallowGPU {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_DisallowGPU_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// GpuCurMemSize and GpuCurMemSizeLog below are separate keys with separate native getters.
    /// </summary>
    public static PropertyName GpuCurMemSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_GpuCurMemSize_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName GpuCurMemSizeLog {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_GpuCurMemSizeLog_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName GpuSingleNode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_GpuSingleNode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ComputeIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_ComputeIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UseOriginalFrames {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_UseOriginalFrames_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Four separate keys, as in NvidiaSuperResConverter, but fetched through this class's own
    /// native getters.
    /// </summary>
    public static PropertyName TopAperture {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_TopAperture_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BottomAperture {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_BottomAperture_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LeftAperture {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_LeftAperture_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RightAperture {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLConverter_RightAperture_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native object; the pending-exception check runs only after the
    /// chained constructor has built the wrapper.
    /// </summary>
    public OpenCLConverter() : this(ModulePINVOKE.new_CodeBookProperty_OpenCLConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class OpenCLFormatConverter : CodeBookProperty.VideoConverter, SelectableComputeSwigInterface {
    /// <summary>
    /// Kept beside the upcast pointer the base holds; GetInterfaceCPtr reads its Handle directly.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Upcasts for the base and stores the raw pointer; cMemoryOwn true makes Dispose delete the
    /// native object.
    /// </summary>
    public OpenCLFormatConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_OpenCLFormatConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument maps to a zero handle rather than an exception.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.OpenCLFormatConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Locks, releases ownership before the native delete, zeroes the handle, then always calls
    /// base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_OpenCLFormatConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Explicit implementation, reached only through a SelectableComputeSwigInterface reference. It
    /// converts the stored class pointer into the interface-view pointer and wraps it with this,
    /// keeping the wrapper alive while the handle is in use.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef SelectableComputeSwigInterface.GetInterfaceCPtr() {
      return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CodeBookProperty_OpenCLFormatConverter_SelectableComputeSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// LeftCrop and RightCrop below are separate keys, each fetched by its own native getter.
    /// </summary>
    public static PropertyName LeftCrop {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLFormatConverter_LeftCrop_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last key in the file; like every key getter above, it is fetched, wrapped without ownership
    /// and checked for a pending native error.
    /// </summary>
    public static PropertyName RightCrop {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_OpenCLFormatConverter_RightCrop_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}

}
