/*
 * Exposes two converter classes, nested in CodeBookProperty, that hold static property-name keys
 * and enumerations for configuring audio converters backed by native objects. Every static getter
 * makes one ModulePINVOKE call, wraps the returned pointer in a PropertyName that does not own it
 * (or yields null for a zero pointer), and then rethrows any exception the native side left
 * pending. The first class keeps a HandleRef to its own native object, passes an upcast pointer to
 * AudioConverter when constructed, and in Dispose deletes the native object at most once, and only
 * while this wrapper owns it. The second class adds enumerations, its own keys and a parameterless
 * constructor that creates a native object and passes true for ownership.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public partial class CodeBookProperty : IDisposable {
  public partial class NielsenWatermarkConverter : AudioConverter {
    /// <summary>
    /// Releases the native object and then always defers to AudioConverter's Dispose, so base
    /// cleanup runs even on a second call where nothing native is left here.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking on the instance serialises concurrent Dispose calls, for example an explicit
      // Dispose racing a finalizer-driven one, so the ownership check and the delete cannot
      // interleave and free the same pointer twice.
      lock(this) {
        // A zero handle means this wrapper was already disposed or never held a pointer, so the
        // whole release block is skipped and repeated calls become no-ops apart from the base
        // call.
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Only an owning wrapper deletes; wrappers built with cMemoryOwn false merely view a
          // native object whose lifetime is managed elsewhere.
          if (swigCMemOwn) {
            // The flag is cleared before the delete call, so even if the delete throws, a later
            // Dispose will not try to free the same memory again.
            swigCMemOwn = false;
            // Frees the native converter through its dedicated entry point, using the original
            // pointer rather than the upcast one handed to the base.
            ModulePINVOKE.delete_CodeBookProperty_NielsenWatermarkConverter(swigCPtr);
          }
          // Resetting to a zero handle with no managed wrapper marks the instance as disposed and
          // drops the reference that would otherwise keep this object reachable from the handle.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Static getters need no instance, so keys can be read before any converter exists. Each read
    /// asks the native layer afresh for its key object and hands it back as a PropertyName.
    /// </summary>
    public static PropertyName WatermarkApplicationType {
      get {
        // The native call returns a raw pointer to a key object that lives on the native side; a
        // zero result is passed on as null rather than treated as an error here.
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_WatermarkApplicationType_get();
        // Passing false for ownership means disposing or finalising the returned PropertyName does
        // not free the native key, so callers may drop it freely.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The pending-exception check comes after wrapping because the native call returns
        // normally even when it recorded an error; a wrapper built just before the throw owns
        // nothing, so discarding it leaks no native memory.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        // A new wrapper is created on every read, so two reads of the same key are separate
        // managed objects and should not be compared by reference.
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as the other keys: a fresh non-owning wrapper per read, null for a zero
    /// pointer, and a rethrow of any pending native error.
    /// </summary>
    public static PropertyName DeferInitialization {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_DeferInitialization_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns only the key naming this setting, not a path value; no file is read or checked here.
    /// </summary>
    public static PropertyName LicenseFilePath {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_LicenseFilePath_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// MetadataFolderPath below is marked obsolete in favour of this key, yet the two getters call
    /// different native entry points, so nothing here shows that they return equal keys.
    /// </summary>
    public static PropertyName OutputFolderPath {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_OutputFolderPath_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName WatermarkParamType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_WatermarkParamType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ProcessType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_ProcessType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This key is separate from the TimecodeType_t enumeration in the second class; nothing in
    /// this code links the two.
    /// </summary>
    public static PropertyName TimecodeType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_TimecodeType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SourceType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_SourceType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BreakoutType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_BreakoutType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DistributionType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_DistributionType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName InsertionType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_InsertionType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IsImmersive {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_IsImmersive_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableN2HF {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_EnableN2HF_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableCbetStepAside {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_EnableCbetStepAside_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableCbetEasDetect {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_EnableCbetEasDetect_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CbetVodMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_CbetVodMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ClientId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_ClientId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LibVodFlag {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_LibVodFlag_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RtVodWatermarkType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_RtVodWatermarkType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SourceId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_SourceId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CheckDigits {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_CheckDigits_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The second class has a getter with the same name that calls its own native entry point, so
    /// keys from the two classes are not interchangeable as far as this code shows.
    /// </summary>
    public static PropertyName CbetSourceId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_CbetSourceId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CbetCheckDigits {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_CbetCheckDigits_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName StartingTimestamp {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_StartingTimestamp_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeOffsetHours {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_TimeOffsetHours_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DestinationDstState {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_DestinationDstState_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BroadcastDelayTime {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_BroadcastDelayTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Also present in the second class with its own native entry point; pick the key from the
    /// class of the converter being configured.
    /// </summary>
    public static PropertyName DiscoveryFlag {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_DiscoveryFlag_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DiscoveryPort {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_DiscoveryPort_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_IpAddress_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableSidInfo {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_EnableSidInfo_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EncoderType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_EncoderType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeSource {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_TimeSource_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OemSoftwareVersion {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_OemSoftwareVersion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OemHardwareVersion {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_OemHardwareVersion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SerialNumber {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_SerialNumber_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SeedForRandomNoGen {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_SeedForRandomNoGen_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Uses still compile, with a warning that names OutputFolderPath as the replacement; the
    /// getter itself still returns its own key.
    /// </summary>
    [Obsolete("use OutputFolderPath")]
    public static PropertyName MetadataFolderPath {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_MetadataFolderPath_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ApplicationName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_ApplicationName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ApplicationVersion {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_ApplicationVersion_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdiFileName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_AdiFileName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdvertiserId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_AdvertiserId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdvertiserName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_AdvertiserName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AgencyId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_AgencyId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AgencyName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_AgencyName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AssetId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_AssetId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AssetName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_AssetName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BrandId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_BrandId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BrandName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_BrandName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ClientName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_ClientName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ClientMediaId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_ClientMediaId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ClientMediaName {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_ClientMediaName_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CommercialDistributor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_CommercialDistributor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CommercialType {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_CommercialType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The second class declares its own Duration key backed by a different native call, so the two
    /// are not shown to be the same object.
    /// </summary>
    public static PropertyName Duration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_Duration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EpisodeId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_EpisodeId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName HdContent {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_HdContent_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The base class receives the pointer converted to its AudioConverter form, while this class
    /// keeps the original pointer, so each level of the hierarchy addresses the native object
    /// through the pointer type it expects.
    /// </summary>
    public NielsenWatermarkConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_NielsenWatermarkConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      // Pairing the pointer with this wrapper in a HandleRef keeps the wrapper reachable during
      // native calls that take the handle, so it cannot be finalised partway through one.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Holds this class's own view of the native object; Dispose sets it to a zero handle, which is
    /// how a disposed instance is recognised.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Lets other wrappers pass this object to native calls; a null argument yields a zero handle
    /// rather than a NullReferenceException, so the native side receives a null pointer.
    /// </summary>
    public static HandleRef getCPtr(NielsenWatermarkConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  public partial class NielsenTicWatermarkConverter : AudioConverter {
    /// <summary>
    /// Members have no explicit values, so they take 0 to 6 in declaration order:
    /// DISABLE_WATERMARKING is 0 and ENABLE_NAES_II_VI_CBET is 6. Inserting or reordering members
    /// shifts every later value.
    /// </summary>
    public enum ActiveWatermarkProcess_t {
      DISABLE_WATERMARKING,
      ENABLE_NAES_II,
      ENABLE_NAES_VI,
      ENABLE_BOTH_PROCESSES,
      ENABLE_CBET,
      ENABLE_NAES_VI_CBET,
      ENABLE_NAES_II_VI_CBET
    }

    /// <summary>
    /// Implicit numbering gives INSERTER_TIC 0 through INSERTER_USER_CLOCK_TIME 4; adding a member
    /// anywhere but the end renumbers the ones after it.
    /// </summary>
    public enum TimecodeType_t {
      INSERTER_TIC,
      INSERTER_CLOCK_ALWAYS,
      INSERTER_SERVICE_BREAKOUT,
      INSERTER_CLOCK_STARTING_TIME,
      INSERTER_USER_CLOCK_TIME
    }

    /// <summary>
    /// AuthenticatorParamsUndefined is last and so takes the value 2, after CheckDigitAuthenticator
    /// 0 and SidTicAuthenticator 1.
    /// </summary>
    public enum AuthenticatorParam_t {
      CheckDigitAuthenticator,
      SidTicAuthenticator,
      AuthenticatorParamsUndefined
    }

    /// <summary>
    /// WATERMARK_TAM is 0, WATERMARK_COMMERCIAL 1 and WATERMARK_SERVICE_BREAKOUT 2 by declaration
    /// order.
    /// </summary>
    public enum WatermarkSourceType_t {
      WATERMARK_TAM,
      WATERMARK_COMMERCIAL,
      WATERMARK_SERVICE_BREAKOUT
    }

    /// <summary>
    /// WATERMARK_TYPE_UNDEFINED is 5 because it follows five members; a default-initialised field
    /// of this type is NAES2_WATERMARK (0), not the undefined member.
    /// </summary>
    public enum WatermarkProcessType_t {
      NAES2_WATERMARK,
      NAES2_HF_WATERMARK,
      NAES6_WATERMARK,
      CBET_WATERMARK,
      NIELSEN_WATERMARK_ENGINE,
      WATERMARK_TYPE_UNDEFINED
    }

    /// <summary>
    /// PROGRAM_CONTENT is 0, so it is also the value of an uninitialised field of this type.
    /// </summary>
    public enum DistributionType_t {
      PROGRAM_CONTENT,
      FINAL_DISTRIBUTOR
    }

    /// <summary>
    /// WATERMARK_REFRAIN is 0 and WATERMARK_INSERT is 1, so default initialisation selects
    /// refraining, not inserting.
    /// </summary>
    public enum InsertionMode_t {
      WATERMARK_REFRAIN,
      WATERMARK_INSERT
    }

    /// <summary>
    /// These keys come from this class's own entry points even where a getter of the same name
    /// exists in the first class, so use the key that matches the converter type.
    /// </summary>
    public static PropertyName CbetSourceId {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_CbetSourceId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DiscoveryFlag {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_DiscoveryFlag_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DiscoveryPort {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_DiscoveryPort_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IpAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_IpAddress_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every key here, this yields a PropertyName naming the setting, not a file size; nothing
    /// is measured or read.
    /// </summary>
    public static PropertyName FileSize {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_FileSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Duration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_Duration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This key is named MetadataFilePath and comes from its own native entry point, separate from
    /// the folder-path keys in the first class.
    /// </summary>
    public static PropertyName MetadataFilePath {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NielsenTicWatermarkConverter_MetadataFilePath_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a new native converter and passes true for ownership, so the managed instance is
    /// marked as the owner of that native object.
    /// </summary>
    public NielsenTicWatermarkConverter() : this(ModulePINVOKE.new_CodeBookProperty_NielsenTicWatermarkConverter(), true) {
      // Construction is checked for a pending native error only after the chained constructor has
      // run, so a failure surfaces as an exception from new rather than as a half-initialised
      // object returned to the caller.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
}
