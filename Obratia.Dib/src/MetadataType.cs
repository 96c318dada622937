/*
 * Wraps a native metadata-type object and exposes native metadata format codes as static values.
 * Each instance holds a pointer to native memory plus a flag saying whether this wrapper must free
 * it; Dispose or the finalizer frees it at most once. The static methods and fields call the
 * native library directly and need no instance. After each method call, any error the native side
 * recorded in ModulePINVOKE.SWIGPendingException is raised as a managed exception before a result
 * is returned.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class MetadataType : IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef so this wrapper stays reachable for the length of each
  /// P/Invoke call. Without that, the finalizer could free the native object during the call. Reset
  /// to a zero handle once released, which is what marks this instance as disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Cleared before deletion, so a
  /// second release pass never deletes the same pointer twice. Protected so derived wrappers can
  /// read or hand off ownership.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. With cMemoryOwn false the wrapper never deletes it; the
  /// caller keeps responsibility for the native object's lifetime. With true, Dispose or the
  /// finalizer deletes it.
  /// </summary>
  public MetadataType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the raw handle for an instance. A null wrapper maps to a zero handle rather
  /// than throwing, so native code receives a null pointer. The returned HandleRef still names the
  /// wrapper, keeping it reachable while that handle is in use.
  /// </summary>
  public static HandleRef getCPtr(MetadataType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Safety net for wrappers never disposed: it runs the same release path with disposing false. It
  /// also runs on an object whose constructor threw after the native allocation succeeded.
  /// </summary>
  ~MetadataType() {
    Dispose(false);
  }

  /// <summary>
  /// Releases native memory now instead of waiting for the garbage collector. SuppressFinalize
  /// comes after the release, so the finalizer is skipped only once release has run; a later
  /// finalizer pass would find a zero handle anyway.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Shared release path for Dispose and the finalizer. The disposing flag does not change what
  /// happens here. Example: after new MetadataType(), the first Dispose deletes the native object,
  /// clears ownership and zeroes the handle; a second Dispose finds a zero handle and does nothing.
  /// A wrapper built with cMemoryOwn false only zeroes its handle and leaves the native object
  /// alive.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // Locks on the instance so concurrent release calls cannot both see a non-zero handle and
    // delete the native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is dropped before the delete call, so a re-entrant or repeated release never
        // reaches delete again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_MetadataType(swigCPtr);
        }
        // Zeroed whether or not this wrapper owned the pointer. A non-owning wrapper therefore
        // stops referring to memory it never controlled, and getCPtr on it then yields a null
        // pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Static lookup: passes a format code to the native library and returns the string it gives
  /// back. The code does not have to come from the fields below. If the native side flags an error,
  /// that error is thrown instead of returning a value.
  /// </summary>
  public static string GetName(uint format) {
    string ret = ModulePINVOKE.MetadataType_GetName(format);
    // The native call reports failure through the pending-exception slot, not through its return
    // value, so the result is discarded and the stored exception is thrown whenever one is
    // pending.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static lookup that returns the format code the native library maps the given code to. It uses
  /// the same pending-exception check as GetName, so a native error surfaces as a managed exception
  /// rather than as a returned code.
  /// </summary>
  public static uint GetCanonicalFormat(uint format) {
    uint ret = ModulePINVOKE.MetadataType_GetCanonicalFormat(format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object through new_MetadataType and chains to the pointer constructor
  /// with ownership true, so this wrapper is responsible for deleting it. The native allocation
  /// happens before the constructor body runs.
  /// </summary>
  public MetadataType() : this(ModulePINVOKE.new_MetadataType(), true) {
    // Checked after the chained constructor has stored the pointer. If this throws, the owned
    // pointer is already recorded, and the finalizer later deletes it.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Format codes are read from the native library once, during type initialization, in declaration
  /// order; the managed side holds no literal values. These are static readonly, not const, so they
  /// cannot appear as switch case labels. Compare them with == or use if-chains instead. If any
  /// native getter fails, the whole type fails to initialize and every later use of MetadataType
  /// throws TypeInitializationException.
  /// </summary>
  public readonly static uint A53DarkUserData = ModulePINVOKE.MetadataType_A53DarkUserData_get();
  public readonly static uint A53AfdUserData = ModulePINVOKE.MetadataType_A53AfdUserData_get();
  public readonly static uint A53BarUserData = ModulePINVOKE.MetadataType_A53BarUserData_get();
  public readonly static uint A53C708UserData = ModulePINVOKE.MetadataType_A53C708UserData_get();
  public readonly static uint A72DarkUserData = ModulePINVOKE.MetadataType_A72DarkUserData_get();
  public readonly static uint A72AfdUserData = ModulePINVOKE.MetadataType_A72AfdUserData_get();
  public readonly static uint A72BarUserData = ModulePINVOKE.MetadataType_A72BarUserData_get();
  public readonly static uint A72C708UserData = ModulePINVOKE.MetadataType_A72C708UserData_get();
  public readonly static uint Afd = ModulePINVOKE.MetadataType_Afd_get();
  public readonly static uint Bar = ModulePINVOKE.MetadataType_Bar_get();
  public readonly static uint AfdBar = ModulePINVOKE.MetadataType_AfdBar_get();
  public readonly static uint Adm = ModulePINVOKE.MetadataType_Adm_get();
  public readonly static uint AlternativeTransferCharacteristics = ModulePINVOKE.MetadataType_AlternativeTransferCharacteristics_get();
  /// <summary>
  /// Each code is read by its own native getter. This field is a separate value from the more
  /// specific Ancillary codes that follow, such as ProResAncillary and the Ancillary...Packet
  /// entries.
  /// </summary>
  public readonly static uint Ancillary = ModulePINVOKE.MetadataType_Ancillary_get();
  public readonly static uint ProResAncillary = ModulePINVOKE.MetadataType_ProResAncillary_get();
  public readonly static uint DNxHDAncillary = ModulePINVOKE.MetadataType_DNxHDAncillary_get();
  public readonly static uint AncillaryAribB37Packet = ModulePINVOKE.MetadataType_AncillaryAribB37Packet_get();
  public readonly static uint AncillaryAribB37HDPacket = ModulePINVOKE.MetadataType_AncillaryAribB37HDPacket_get();
  public readonly static uint AncillaryAribB37SDPacket = ModulePINVOKE.MetadataType_AncillaryAribB37SDPacket_get();
  public readonly static uint AncillaryAribB37AnalogPacket = ModulePINVOKE.MetadataType_AncillaryAribB37AnalogPacket_get();
  public readonly static uint AncillaryAribB37MobilePacket = ModulePINVOKE.MetadataType_AncillaryAribB37MobilePacket_get();
  public readonly static uint AncillaryDarkPacket = ModulePINVOKE.MetadataType_AncillaryDarkPacket_get();
  public readonly static uint AncillaryC608Packet = ModulePINVOKE.MetadataType_AncillaryC608Packet_get();
  public readonly static uint AncillaryCdpPacket = ModulePINVOKE.MetadataType_AncillaryCdpPacket_get();
  public readonly static uint AncillaryAfdBarPacket = ModulePINVOKE.MetadataType_AncillaryAfdBarPacket_get();
  public readonly static uint AncillaryTimeCodePacket = ModulePINVOKE.MetadataType_AncillaryTimeCodePacket_get();
  public readonly static uint AncillarySdpPacket = ModulePINVOKE.MetadataType_AncillarySdpPacket_get();
  public readonly static uint AncillaryScte104Packet = ModulePINVOKE.MetadataType_AncillaryScte104Packet_get();
  public readonly static uint AncillaryDvbVbiPacket = ModulePINVOKE.MetadataType_AncillaryDvbVbiPacket_get();
  public readonly static uint AncillarySonyCameraPacket = ModulePINVOKE.MetadataType_AncillarySonyCameraPacket_get();
  public readonly static uint AncillaryUserPacket = ModulePINVOKE.MetadataType_AncillaryUserPacket_get();
  public readonly static uint AribCaption = ModulePINVOKE.MetadataType_AribCaption_get();
  public readonly static uint Atom = ModulePINVOKE.MetadataType_Atom_get();
  public readonly static uint AvcHdUserData = ModulePINVOKE.MetadataType_AvcHdUserData_get();
  public readonly static uint AvcIntraUmidUserData = ModulePINVOKE.MetadataType_AvcIntraUmidUserData_get();
  public readonly static uint AvcIntraVancUserData = ModulePINVOKE.MetadataType_AvcIntraVancUserData_get();
  /// <summary>
  /// C608Field1 and C608Field2 are read by their own getters as separate codes from C608.
  /// </summary>
  public readonly static uint C608 = ModulePINVOKE.MetadataType_C608_get();
  public readonly static uint C608Field1 = ModulePINVOKE.MetadataType_C608Field1_get();
  public readonly static uint C608Field2 = ModulePINVOKE.MetadataType_C608Field2_get();
  public readonly static uint C708 = ModulePINVOKE.MetadataType_C708_get();
  public readonly static uint Cdp = ModulePINVOKE.MetadataType_Cdp_get();
  public readonly static uint CdpDarkSection = ModulePINVOKE.MetadataType_CdpDarkSection_get();
  public readonly static uint CdpTimeCodeSection = ModulePINVOKE.MetadataType_CdpTimeCodeSection_get();
  public readonly static uint CdpC708Section = ModulePINVOKE.MetadataType_CdpC708Section_get();
  public readonly static uint CdpCcsdSection = ModulePINVOKE.MetadataType_CdpCcsdSection_get();
  public readonly static uint Csd = ModulePINVOKE.MetadataType_Csd_get();
  public readonly static uint ColorVolumeTransformType4 = ModulePINVOKE.MetadataType_ColorVolumeTransformType4_get();
  public readonly static uint ContentLightLevel = ModulePINVOKE.MetadataType_ContentLightLevel_get();
  /// <summary>
  /// Inside this class, the simple name DateTimeOffset refers to this uint field rather than
  /// System.DateTimeOffset. Code added to the class that means the system type must write
  /// System.DateTimeOffset in full.
  /// </summary>
  public readonly static uint DateTimeOffset = ModulePINVOKE.MetadataType_DateTimeOffset_get();
  public readonly static uint DolbyAtmos = ModulePINVOKE.MetadataType_DolbyAtmos_get();
  public readonly static uint DolbyVision = ModulePINVOKE.MetadataType_DolbyVision_get();
  public readonly static uint DolbyVisionReferencePictureUnit = ModulePINVOKE.MetadataType_DolbyVisionReferencePictureUnit_get();
  public readonly static uint DifAncillary = ModulePINVOKE.MetadataType_DifAncillary_get();
  public readonly static uint DifC608 = ModulePINVOKE.MetadataType_DifC608_get();
  public readonly static uint DifTimeCode = ModulePINVOKE.MetadataType_DifTimeCode_get();
  public readonly static uint DivicomUserData = ModulePINVOKE.MetadataType_DivicomUserData_get();
  public readonly static uint DvbVbi = ModulePINVOKE.MetadataType_DvbVbi_get();
  public readonly static uint DvbDark = ModulePINVOKE.MetadataType_DvbDark_get();
  public readonly static uint DvbTeletext = ModulePINVOKE.MetadataType_DvbTeletext_get();
  public readonly static uint DvdUserData = ModulePINVOKE.MetadataType_DvdUserData_get();
  public readonly static uint Ebp = ModulePINVOKE.MetadataType_Ebp_get();
  public readonly static uint EsiUserData = ModulePINVOKE.MetadataType_EsiUserData_get();
  public readonly static uint EsiVPhaseSection = ModulePINVOKE.MetadataType_EsiVPhaseSection_get();
  public readonly static uint EsiHPhaseSection = ModulePINVOKE.MetadataType_EsiHPhaseSection_get();
  public readonly static uint EsiTimeCode1Section = ModulePINVOKE.MetadataType_EsiTimeCode1Section_get();
  public readonly static uint EsiTimeCode2Section = ModulePINVOKE.MetadataType_EsiTimeCode2Section_get();
  public readonly static uint EsiPictureOrderSection = ModulePINVOKE.MetadataType_EsiPictureOrderSection_get();
  public readonly static uint EsiVideoIndexSection = ModulePINVOKE.MetadataType_EsiVideoIndexSection_get();
  public readonly static uint EsiAncillaryDataSection = ModulePINVOKE.MetadataType_EsiAncillaryDataSection_get();
  public readonly static uint EsiHistoryDataSection = ModulePINVOKE.MetadataType_EsiHistoryDataSection_get();
  public readonly static uint EsiControlFlagsSection = ModulePINVOKE.MetadataType_EsiControlFlagsSection_get();
  public readonly static uint EsiUserDataSection = ModulePINVOKE.MetadataType_EsiUserDataSection_get();
  public readonly static uint EtvIss = ModulePINVOKE.MetadataType_EtvIss_get();
  public readonly static uint EtvBif = ModulePINVOKE.MetadataType_EtvBif_get();
  public readonly static uint EvsAncillaryMetadata = ModulePINVOKE.MetadataType_EvsAncillaryMetadata_get();
  public readonly static uint GxfVbi = ModulePINVOKE.MetadataType_GxfVbi_get();
  public readonly static uint GxfVbiLineUserData = ModulePINVOKE.MetadataType_GxfVbiLineUserData_get();
  public readonly static uint GxfC608UserData = ModulePINVOKE.MetadataType_GxfC608UserData_get();
  public readonly static uint GxfAncillary = ModulePINVOKE.MetadataType_GxfAncillary_get();
  public readonly static uint GxfTimeCode = ModulePINVOKE.MetadataType_GxfTimeCode_get();
  public readonly static uint GxfTrackTimeCode = ModulePINVOKE.MetadataType_GxfTrackTimeCode_get();
  public readonly static uint GxfStripedTimeCode = ModulePINVOKE.MetadataType_GxfStripedTimeCode_get();
  public readonly static uint Hint = ModulePINVOKE.MetadataType_Hint_get();
  public readonly static uint Iab = ModulePINVOKE.MetadataType_Iab_get();
  public readonly static uint Id3 = ModulePINVOKE.MetadataType_Id3_get();
  public readonly static uint IpvUserData = ModulePINVOKE.MetadataType_IpvUserData_get();
  public readonly static uint LxfTimeCode = ModulePINVOKE.MetadataType_LxfTimeCode_get();
  public readonly static uint LxfAncillary = ModulePINVOKE.MetadataType_LxfAncillary_get();
  public readonly static uint LxfVbi = ModulePINVOKE.MetadataType_LxfVbi_get();
  public readonly static uint MasteringDisplayColorVolume = ModulePINVOKE.MetadataType_MasteringDisplayColorVolume_get();
  public readonly static uint MovTimeCode = ModulePINVOKE.MetadataType_MovTimeCode_get();
  public readonly static uint MovC608 = ModulePINVOKE.MetadataType_MovC608_get();
  public readonly static uint MovCdp = ModulePINVOKE.MetadataType_MovCdp_get();
  public readonly static uint Mpeg2GopHeader = ModulePINVOKE.MetadataType_Mpeg2GopHeader_get();
  public readonly static uint Mpeg2GopTimeCode = ModulePINVOKE.MetadataType_Mpeg2GopTimeCode_get();
  public readonly static uint Mpeg4AncillaryMetadata = ModulePINVOKE.MetadataType_Mpeg4AncillaryMetadata_get();
  public readonly static uint MxfTimeCode = ModulePINVOKE.MetadataType_MxfTimeCode_get();
  public readonly static uint MxfPackageTimeCode = ModulePINVOKE.MetadataType_MxfPackageTimeCode_get();
  public readonly static uint MxfMaterialPackageTimeCode = ModulePINVOKE.MetadataType_MxfMaterialPackageTimeCode_get();
  public readonly static uint MxfFilePackageTimeCode = ModulePINVOKE.MetadataType_MxfFilePackageTimeCode_get();
  public readonly static uint MxfPhysicalPackageTimeCode = ModulePINVOKE.MetadataType_MxfPhysicalPackageTimeCode_get();
  public readonly static uint MxfSystemItemTimeCode = ModulePINVOKE.MetadataType_MxfSystemItemTimeCode_get();
  public readonly static uint MxfAncillary = ModulePINVOKE.MetadataType_MxfAncillary_get();
  public readonly static uint MxfVbi = ModulePINVOKE.MetadataType_MxfVbi_get();
  public readonly static uint Omneon = ModulePINVOKE.MetadataType_Omneon_get();
  public readonly static uint OmneonUserData = ModulePINVOKE.MetadataType_OmneonUserData_get();
  /// <summary>
  /// Index and Source are short public names on this type. Callers refer to them as
  /// MetadataType.Index and MetadataType.Source.
  /// </summary>
  public readonly static uint Index = ModulePINVOKE.MetadataType_Index_get();
  public readonly static uint Source = ModulePINVOKE.MetadataType_Source_get();
  public readonly static uint Rdd11 = ModulePINVOKE.MetadataType_Rdd11_get();
  public readonly static uint SeachangeAncUserData = ModulePINVOKE.MetadataType_SeachangeAncUserData_get();
  public readonly static uint SeachangeVbiUserData = ModulePINVOKE.MetadataType_SeachangeVbiUserData_get();
  public readonly static uint Scte20UserData = ModulePINVOKE.MetadataType_Scte20UserData_get();
  public readonly static uint Scte21UserData = ModulePINVOKE.MetadataType_Scte21UserData_get();
  public readonly static uint Scte35 = ModulePINVOKE.MetadataType_Scte35_get();
  public readonly static uint Scte104 = ModulePINVOKE.MetadataType_Scte104_get();
  public readonly static uint Sdp = ModulePINVOKE.MetadataType_Sdp_get();
  public readonly static uint SeiPictureTiming = ModulePINVOKE.MetadataType_SeiPictureTiming_get();
  public readonly static uint SeiTimeCode = ModulePINVOKE.MetadataType_SeiTimeCode_get();
  public readonly static uint Sony9Pin = ModulePINVOKE.MetadataType_Sony9Pin_get();
  public readonly static uint Sony9PinExtendedStatus = ModulePINVOKE.MetadataType_Sony9PinExtendedStatus_get();
  public readonly static uint SonyCamera = ModulePINVOKE.MetadataType_SonyCamera_get();
  public readonly static uint St2038 = ModulePINVOKE.MetadataType_St2038_get();
  public readonly static uint Mpeg4SonyTimeCodeMetadata = ModulePINVOKE.MetadataType_Mpeg4SonyTimeCodeMetadata_get();
  public readonly static uint T35UserData = ModulePINVOKE.MetadataType_T35UserData_get();
  public readonly static uint T35DarkUserData = ModulePINVOKE.MetadataType_T35DarkUserData_get();
  public readonly static uint ObratiaUserData = ModulePINVOKE.MetadataType_ObratiaUserData_get();
  public readonly static uint Teletext = ModulePINVOKE.MetadataType_Teletext_get();
  public readonly static uint Tiq = ModulePINVOKE.MetadataType_Tiq_get();
  public readonly static uint TiqUserData = ModulePINVOKE.MetadataType_TiqUserData_get();
  /// <summary>
  /// TimeCode is read separately from the specific time-code codes that follow, such as
  /// LtcTimeCode, VitcTimeCode and Rs422TimeCode, each of which has its own native getter.
  /// </summary>
  public readonly static uint TimeCode = ModulePINVOKE.MetadataType_TimeCode_get();
  public readonly static uint LtcTimeCode = ModulePINVOKE.MetadataType_LtcTimeCode_get();
  public readonly static uint VitcTimeCode = ModulePINVOKE.MetadataType_VitcTimeCode_get();
  public readonly static uint Vitc1TimeCode = ModulePINVOKE.MetadataType_Vitc1TimeCode_get();
  public readonly static uint Vitc2TimeCode = ModulePINVOKE.MetadataType_Vitc2TimeCode_get();
  public readonly static uint LocalTimeCode = ModulePINVOKE.MetadataType_LocalTimeCode_get();
  public readonly static uint Rs422TimeCode = ModulePINVOKE.MetadataType_Rs422TimeCode_get();
  public readonly static uint TimeCodeUserGroup = ModulePINVOKE.MetadataType_TimeCodeUserGroup_get();
  public readonly static uint TifoAtom = ModulePINVOKE.MetadataType_TifoAtom_get();
  public readonly static uint TifoTimeCode = ModulePINVOKE.MetadataType_TifoTimeCode_get();
  public readonly static uint UuidUserData = ModulePINVOKE.MetadataType_UuidUserData_get();
  public readonly static uint UuidDarkUserData = ModulePINVOKE.MetadataType_UuidDarkUserData_get();
  /// <summary>
  /// Vbi and the VbiDarkLine, VbiC608Line, VbiTeletextLine and VbiVitcLine codes are each read
  /// through their own native getter, so they are separate values.
  /// </summary>
  public readonly static uint Vbi = ModulePINVOKE.MetadataType_Vbi_get();
  public readonly static uint VbiDarkLine = ModulePINVOKE.MetadataType_VbiDarkLine_get();
  public readonly static uint VbiC608Line = ModulePINVOKE.MetadataType_VbiC608Line_get();
  public readonly static uint VbiTeletextLine = ModulePINVOKE.MetadataType_VbiTeletextLine_get();
  public readonly static uint VbiVitcLine = ModulePINVOKE.MetadataType_VbiVitcLine_get();
  public readonly static uint Vdcp = ModulePINVOKE.MetadataType_Vdcp_get();
  public readonly static uint X264UserData = ModulePINVOKE.MetadataType_X264UserData_get();
  public readonly static uint X265UserData = ModulePINVOKE.MetadataType_X265UserData_get();
  /// <summary>
  /// Unknown is initialized last, like every other field here, from its own native getter. Code
  /// that branches on format codes can compare against it like any other value.
  /// </summary>
  public readonly static uint Unknown = ModulePINVOKE.MetadataType_Unknown_get();
}

}
