/*
 * Exposes native video converters to .NET: one converter's option enums and setting keys, plus the
 * watermark, thumbnail and composition converters. Each static key getter calls a native accessor.
 * It wraps a non-zero pointer in a PropertyName with the ownership flag false, then rethrows any
 * exception the native side left pending. Parameterless constructors create the native object and
 * pass true for ownership. The (IntPtr, bool) constructors hand an upcast pointer to
 * VideoConverter and keep the original for their own native calls. Dispose deletes the native
 * object only while ownership is held, zeroes the handle, and then always calls the base Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class CodeBookProperty : global::System.IDisposable {
  public partial class TachyonDarkEnergyConverter : VideoConverter {
    
    /// <summary>
    /// Enum entries here take implicit integers in declaration order, starting at 0: SM_FIT is 0,
    /// SM_STRETCH 1, SM_CROP 2. Inserting or reordering an entry in any of these enums changes the
    /// integer every later entry carries.
    /// </summary>
    public enum SIZE_MODE {
      SM_FIT,
      SM_STRETCH,
      SM_CROP
    }
    
    /// <summary>
    /// FS_AUTO comes last, so it is 4, after the four fixed sizes at 0 to 3.
    /// </summary>
    public enum FALLBACK_SIZE {
      FS_SMALL,
      FS_MEDIUM,
      FS_LARGE,
      FS_XLARGE,
      FS_AUTO
    }
    
    /// <summary>
    /// DN_DISABLE is 0, the five graded levels are 1 to 5, and DN_AUTO is 6. SHARPEN_AMOUNT,
    /// DUSTBUST_AMOUNT, OPERATION_AMOUNT and TEXTURE_AMOUNT use the same seven-entry layout.
    /// </summary>
    public enum DENOISE_AMOUNT {
      DN_DISABLE,
      DN_XLOW,
      DN_LOW,
      DN_MEDIUM,
      DN_HIGH,
      DN_XHIGH,
      DN_AUTO
    }
    
    /// <summary>
    /// The numbering matches DENOISE_AMOUNT, so casting DN_MEDIUM (3) to this type gives SH_MEDIUM,
    /// and the level is kept.
    /// </summary>
    public enum SHARPEN_AMOUNT {
      SH_DISABLE,
      SH_XLOW,
      SH_LOW,
      SH_MEDIUM,
      SH_HIGH,
      SH_XHIGH,
      SH_AUTO
    }
    
    /// <summary>
    /// This is the one amount enum with no disable entry, so MA_XLOW is 0 and MA_AUTO is 5. A value
    /// cast from a seven-entry amount enum shifts by one level here: DN_XLOW (1) becomes MA_LOW,
    /// and DN_DISABLE (0) becomes MA_XLOW.
    /// </summary>
    public enum MOTION_AMOUNT {
      MA_XLOW,
      MA_LOW,
      MA_MEDIUM,
      MA_HIGH,
      MA_XHIGH,
      MA_AUTO
    }
    
    /// <summary>
    /// DA_AUTO is 6 and DA_DISABLE is 0, the same layout as the other seven-entry amount enums.
    /// </summary>
    public enum DUSTBUST_AMOUNT {
      DA_DISABLE,
      DA_XLOW,
      DA_LOW,
      DA_MEDIUM,
      DA_HIGH,
      DA_XHIGH,
      DA_AUTO
    }
    
    /// <summary>
    /// OP_DISABLE is 0 and OP_AUTO is 6, so a DENOISE_AMOUNT value cast to this type keeps its
    /// level.
    /// </summary>
    public enum OPERATION_AMOUNT {
      OP_DISABLE,
      OP_XLOW,
      OP_LOW,
      OP_MEDIUM,
      OP_HIGH,
      OP_XHIGH,
      OP_AUTO
    }
    
    /// <summary>
    /// TA_DISABLE is 0 and TA_AUTO is 6, the same layout as DENOISE_AMOUNT.
    /// </summary>
    public enum TEXTURE_AMOUNT {
      TA_DISABLE,
      TA_XLOW,
      TA_LOW,
      TA_MEDIUM,
      TA_HIGH,
      TA_XHIGH,
      TA_AUTO
    }
    
    /// <summary>
    /// There is no disable entry, so TS_XSMALL is 0 and TS_AUTO is 5, the same spread as
    /// MOTION_AMOUNT.
    /// </summary>
    public enum TEXTURE_SIZE {
      TS_XSMALL,
      TS_SMALL,
      TS_MEDIUM,
      TS_LARGE,
      TS_XLARGE,
      TS_AUTO
    }
    
    /// <summary>
    /// TC_COLOR is 0, TC_GRAY is 1 and TC_AUTO is 2.
    /// </summary>
    public enum TEXTURE_COLOR {
      TC_COLOR,
      TC_GRAY,
      TC_AUTO
    }
    
    /// <summary>
    /// The underlying values are positions, not block sizes. MB_16 is 0, MB_32 is 1, MB_64 is 2,
    /// MB_128 is 3, MB_256 is 4 and MB_AUTO is 5. So (int)MB_64 yields 2, not 64.
    /// </summary>
    public enum MOTION_BLOCK_SIZE {
      MB_16,
      MB_32,
      MB_64,
      MB_128,
      MB_256,
      MB_AUTO
    }
    
    /// <summary>
    /// Every key getter in this file follows this shape. A zero pointer from the native accessor
    /// yields null instead of a wrapper, and the false flag gives the returned PropertyName no
    /// ownership of the native value.
    /// </summary>
    public static PropertyName PadOutputTop {
      get {
        // The pending check must follow this call: it turns an error flagged during the call into
        // a .NET exception. Checking earlier would let that error pass unnoticed.
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_PadOutputTop_get();
        // The wrapper is built before the check, so when an error is pending it is created and
        // then dropped without being returned.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Each read makes a new native call and a new wrapper, so two non-null reads of the same key
    /// are distinct objects, and ReferenceEquals between them is false.
    /// </summary>
    public static PropertyName PadOutputBottom {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_PadOutputBottom_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The key is static, so reading it needs no converter instance and does not touch any
    /// converter's handle.
    /// </summary>
    public static PropertyName CutDetectionSensitivity {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_CutDetectionSensitivity_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The result can be null when the native accessor returns a zero pointer, so callers that pass
    /// it on should expect null as well as a wrapper.
    /// </summary>
    public static PropertyName EnableWatermark {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_EnableWatermark_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every key here, this read rethrows a pending native error through
    /// SWIGPendingException.Retrieve, not as a null result.
    /// </summary>
    public static PropertyName DeviceIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_DeviceIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaxDeviceMemory {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_MaxDeviceMemory_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AnchorInputIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_AnchorInputIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AnchorOutputIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_AnchorOutputIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A caller that reads a key often can store the returned wrapper rather than calling the
    /// getter again; each call makes a new wrapper and a native round trip.
    /// </summary>
    public static PropertyName ResampleMap {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_ResampleMap_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Input {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_Input_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Output {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_Output_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern: a native getter, a null-or-wrapper choice, then the pending-exception check.
    /// </summary>
    public static PropertyName AdvancedSettings {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_AdvancedSettings_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableOptimizeModule {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_EnableOptimizeModule_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SmoothSpatialAmount {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_SmoothSpatialAmount_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BasicSpatialAmount {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_BasicSpatialAmount_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The key's value type is not set by DENOISE_AMOUNT; nothing in this file links the enum to
    /// the key, so any mapping lives with the caller.
    /// </summary>
    public static PropertyName DenoiseAmount {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_DenoiseAmount_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SharpenAmount {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_SharpenAmount_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TextureAmount {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_TextureAmount_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Reads its own native accessor, separate from the TEXTURE_SIZE enum declared above; the enum
    /// is not used in this getter.
    /// </summary>
    public static PropertyName TextureSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_TextureSize_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TextureColor {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_TextureColor_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A key for an on/off setting and a separate key for its amount follow, each read through its
    /// own native accessor.
    /// </summary>
    public static PropertyName EnableChromaNoiseRemoval {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_EnableChromaNoiseRemoval_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ChromaNoiseRemovalAmount {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_ChromaNoiseRemovalAmount_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DustBustAmount {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_DustBustAmount_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The colour-adjustment keys from here to BlueAdjustment each call a separate native accessor,
    /// so none of them reads or changes another.
    /// </summary>
    public static PropertyName ContrastAdjustment {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_ContrastAdjustment_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BrightnessAdjustment {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_BrightnessAdjustment_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SaturationAdjustment {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_SaturationAdjustment_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName GammaAdjustment {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_GammaAdjustment_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RedAdjustment {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_RedAdjustment_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName GreenAdjustment {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_GreenAdjustment_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BlueAdjustment {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TachyonDarkEnergyConverter_BlueAdjustment_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates the native object and passes true as the ownership flag. The pending check runs in
    /// the body, after the chained constructor has finished, so a failed native creation throws
    /// only once that constructor has run.
    /// </summary>
    public TachyonDarkEnergyConverter() : this(ModulePINVOKE.new_CodeBookProperty_TachyonDarkEnergyConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps one native watermark converter. Its own pointer is kept in swigCPtr, while
  /// VideoConverter holds the upcast pointer, and Dispose clears this layer before the base layer.
  /// </summary>
  public class TeletraxWatermarkConverter : VideoConverter {
    /// <summary>
    /// Held apart from the base pointer because the upcast pointer passed to VideoConverter can
    /// differ from this one; the derived delete call uses this pointer.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Base-constructor arguments are evaluated first, so the upcast runs and the base is built
    /// before swigCPtr is assigned. During the base constructor the field is still a default
    /// HandleRef.
    /// </summary>
    public TeletraxWatermarkConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_TeletraxWatermarkConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets a possibly null wrapper be passed to native calls: null becomes a zero pointer, not a
    /// NullReferenceException.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(TeletraxWatermarkConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock serialises Dispose calls made on the same wrapper from different threads, so the
    /// ownership test and the delete cannot interleave.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means a previous call already cleared this layer, so a repeated Dispose
        // goes straight to the base call.
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete, so a repeated or re-entrant call on the same
            // thread (the lock allows re-entry) cannot delete the same object twice.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_TeletraxWatermarkConverter(swigCPtr);
          }
          // Zeroed whether or not the object was owned, so a non-owning wrapper also drops its
          // pointer without freeing it.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Runs on every call and inside the lock, so the base layer handles its own upcast pointer
        // even when this layer had nothing left to clear.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Watermark keys are static and read with the same null-or-wrapper and pending-exception
    /// pattern as the keys above.
    /// </summary>
    public static PropertyName InPlace {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletraxWatermarkConverter_InPlace_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Duration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletraxWatermarkConverter_Duration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RootPath {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletraxWatermarkConverter_RootPath_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ActiveProgram {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletraxWatermarkConverter_ActiveProgram_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// As with every key here, a zero native pointer gives null, so the result must be checked
    /// before use.
    /// </summary>
    public static PropertyName EncodationLogFilename {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletraxWatermarkConverter_EncodationLogFilename_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CustomerId {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletraxWatermarkConverter_CustomerId_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MetadataFields {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletraxWatermarkConverter_MetadataFields_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Programs {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletraxWatermarkConverter_Programs_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Name {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletraxWatermarkConverter_Name_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Each read creates a new non-owning wrapper around the native key.
    /// </summary>
    public static PropertyName Eids {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletraxWatermarkConverter_Eids_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PayloadType {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletraxWatermarkConverter_PayloadType_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EmbeddingStrength {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TeletraxWatermarkConverter_EmbeddingStrength_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The native object is created here and owned by this wrapper (true), so Dispose will run the
    /// delete call for it.
    /// </summary>
    public TeletraxWatermarkConverter() : this(ModulePINVOKE.new_CodeBookProperty_TeletraxWatermarkConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps one native thumbnail converter. Construction, the null-safe getCPtr and the
  /// ownership-checked Dispose follow the same steps as the watermark converter above.
  /// </summary>
  public class ThumbnailConverter : VideoConverter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base receives the upcast pointer, and swigCPtr is set only after the base constructor
    /// returns.
    /// </summary>
    public ThumbnailConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_ThumbnailConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(ThumbnailConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same order as above: lock, delete only while ownership is held, zero the handle, and always
    /// call the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_ThumbnailConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// This Width key comes from its own native accessor, separate from the composition converter's
    /// Width. Nothing here shows the two name the same setting.
    /// </summary>
    public static PropertyName Width {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ThumbnailConverter_Width_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Height {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ThumbnailConverter_Height_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Rows and Columns are read independently; nothing in this file combines them or checks them
    /// against Width and Height.
    /// </summary>
    public static PropertyName Rows {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ThumbnailConverter_Rows_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Columns {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ThumbnailConverter_Columns_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Interval {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ThumbnailConverter_Interval_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ConfidenceThreshold {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_ThumbnailConverter_ConfidenceThreshold_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and takes ownership of a native thumbnail converter, then throws if the native side
    /// flagged an error.
    /// </summary>
    public ThumbnailConverter() : this(ModulePINVOKE.new_CodeBookProperty_ThumbnailConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class VideoCompositionConverter : VideoConverter, SelectableComputeSwigInterface {
    /// <summary>
    /// The derived pointer for this converter. GetInterfaceCPtr below reads it, as does the delete
    /// call in Dispose.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to the base, and the original pointer is stored here once the base
    /// constructor has run.
    /// </summary>
    public VideoCompositionConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VideoCompositionConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero-pointer HandleRef for null, so native calls receive a null pointer rather
    /// than .NET throwing first.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(VideoCompositionConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Ownership is checked and cleared inside the lock before the delete, so repeated calls free
    /// the native object at most once.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VideoCompositionConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// An explicit implementation, reachable only through a SelectableComputeSwigInterface
    /// reference and hidden from editor listings by the attribute. It passes the raw derived
    /// pointer to native code to get the interface pointer, and pairs the result with this so the
    /// wrapper stays reachable while the HandleRef is in use.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef SelectableComputeSwigInterface.GetInterfaceCPtr() {
      // No pending-exception check follows this call, unlike the key getters, so a native error
      // raised here is not rethrown at this point.
      global::System.Runtime.InteropServices.HandleRef ret = new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CodeBookProperty_VideoCompositionConverter_SelectableComputeSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
      return ret;
    }

    /// <summary>
    /// A composition key read through its own native accessor, separate from the thumbnail
    /// converter's Width.
    /// </summary>
    public static PropertyName Width {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompositionConverter_Width_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Height {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompositionConverter_Height_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns null when the native accessor gives a zero pointer; otherwise a new non-owning
    /// wrapper on each read.
    /// </summary>
    public static PropertyName Alpha {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompositionConverter_Alpha_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// LeftOffset and TopOffset are separate keys with separate native accessors, read
    /// independently.
    /// </summary>
    public static PropertyName LeftOffset {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompositionConverter_LeftOffset_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TopOffset {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompositionConverter_TopOffset_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The last composition key, built with the same null-or-wrapper choice and pending-exception
    /// check as every other key getter.
    /// </summary>
    public static PropertyName Compositions {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompositionConverter_Compositions_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  }

}

}
