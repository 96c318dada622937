/*
 * Wraps native container-writer objects for C# through ModulePINVOKE calls, nesting each writer
 * class inside ContainerProperty and publishing the static PropertyName keys that each writer type
 * exposes. Most writers here keep a HandleRef to their native object. Their (IntPtr, bool)
 * constructor passes an upcast pointer to the base class, so each level of the hierarchy holds a
 * pointer of its own type. Every static key getter fetches a native pointer, wraps it with
 * cMemoryOwn false, and rethrows any exception the native call left pending. Disposal starts at
 * the most derived class: the owning level deletes the native object once, and each base level
 * then only clears its own handle.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

public partial class ContainerProperty : global::System.IDisposable {
  public partial class MxfImfContainerWriter : ContainerProperty.MxfContainerWriter {
    /// <summary>
    /// Static key, so no writer instance is needed to read it. A zero native pointer becomes null
    /// rather than a wrapper, so callers must null-check before using the key. The wrapper gets
    /// false for cMemoryOwn; in the Dispose methods shown here, that flag decides whether the
    /// native delete runs, so dropping the returned key does not free the native key.
    /// </summary>
    public static PropertyName Offset {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_Offset_get();
        // For example, if the native getter returns IntPtr.Zero, ret stays null and no
        // PropertyName is constructed.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // This runs after the wrapper is built. If the native call left an exception pending, it
        // is retrieved and thrown here, the caller never receives ret, and the new wrapper is
        // simply dropped.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// A fresh PropertyName is constructed on every read, so two reads of this key return different
    /// objects, and reference comparison between them is false even though both hold the same
    /// native pointer.
    /// </summary>
    public static PropertyName ComputeHash {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_ComputeHash_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName EditRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_EditRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// The duration and entry-point keys for video, audio and subtitle below all follow the same
    /// read path. Each one calls its own native getter, so a null result for one key says nothing
    /// about the others.
    /// </summary>
    public static PropertyName VideoSourceDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_VideoSourceDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName VideoEntryPoint {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_VideoEntryPoint_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName AudioSourceDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_AudioSourceDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName AudioEntryPoint {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_AudioEntryPoint_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName SubtitleSourceDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_SubtitleSourceDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName SubtitleEntryPoint {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_SubtitleEntryPoint_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Unlike the keys above, this key and SourceDuration carry no video, audio or subtitle prefix.
    /// They are separate native values, not aliases of the prefixed keys.
    /// </summary>
    public static PropertyName EntryPoint {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_EntryPoint_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName SourceDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_SourceDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName VideoResourceDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_VideoResourceDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName AudioResourceDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_AudioResourceDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName SubtitleResourceDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_SubtitleResourceDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Last static key of this class. Like every getter here, it performs a native call on each
    /// access, so cache the result if it is read in a loop.
    /// </summary>
    public static PropertyName SidecarAsset {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfImfContainerWriter_SidecarAsset_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Creates a new native writer and wraps it with ownership true, so disposing this wrapper is
    /// what frees the native object. The pending check runs only after the wrapper exists.
    /// </summary>
    public MxfImfContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_MxfImfContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  /// <summary>
  /// Op1a writer wrapper: lifetime members, a set of static property keys, and nested enums whose
  /// members have explicit integer values.
  /// </summary>
  public class MxfOp1aContainerWriter : ContainerProperty.MxfContainerWriter {
    /// <summary>
    /// Pointer to the native object typed as this class. The base class stores its own pointer,
    /// obtained through the upcast call, so the two handles need not hold the same address.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base constructor receives ContainerProperty_MxfOp1aContainerWriter_SWIGUpcast(cPtr), not
    /// cPtr itself. Only this level keeps the raw cPtr, which is the pointer the native delete for
    /// this type is given.
    /// </summary>
    public MxfOp1aContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument yields a HandleRef with IntPtr.Zero, so passing a null writer to a native
    /// call sends a null pointer instead of raising NullReferenceException here.
    /// </summary>
    public static HandleRef getCPtr(MxfOp1aContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs both from explicit disposal and, depending on the base class, from finalization. The
    /// disposing flag is forwarded unchanged to the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking on the instance makes concurrent Dispose calls on one object take turns. Only the
      // first can find the handle non-zero and the ownership flag set.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete call. A second Dispose, or the base Dispose
            // that runs next, therefore sees false and does not delete again.
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfOp1aContainerWriter(swigCPtr);
          }
          // Zeroing the handle makes any later Dispose skip this block entirely. It also means
          // getCPtr on this object now yields a null pointer.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Called inside the lock and after this level has finished, so the base class cleans up
        // its own handle with ownership already released.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The partition keys below are read the same way as the keys in the class above. Each one is
    /// an independent static native value, unaffected by whether any writer instance exists or has
    /// been disposed.
    /// </summary>
    public static PropertyName PartitionStrategy {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_PartitionStrategy_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName PartitionDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_PartitionDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName PartitionUpdateOnEnd {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_PartitionUpdateOnEnd_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName PartitionUpdateOnNext {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_PartitionUpdateOnNext_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// A null return here means only that the native side gave no key. No exception is raised for
    /// that case, only for a pending native error.
    /// </summary>
    public static PropertyName LeadingIndexDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_LeadingIndexDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName MultiChannelAudioProperties {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_MultiChannelAudioProperties_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName UseMpegPictureElement {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_UseMpegPictureElement_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName EssenceDescriptorType {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_EssenceDescriptorType_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName AudioEditRateType {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_AudioEditRateType_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// The four partition status keys (initial and final, header and body) are separate native
    /// values. BodyPartitionType below lists four named states, but these getters themselves return
    /// only PropertyName keys.
    /// </summary>
    public static PropertyName InitialHeaderPartitionStatus {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_InitialHeaderPartitionStatus_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName FinalHeaderPartitionStatus {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_FinalHeaderPartitionStatus_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName InitialBodyPartitionStatus {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_InitialBodyPartitionStatus_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName FinalBodyPartitionStatus {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_FinalBodyPartitionStatus_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName IndexingStartPosition {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_IndexingStartPosition_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Like every key here, a new wrapper is built per read with no ownership, so disposing the
    /// returned object leaves the native key untouched.
    /// </summary>
    public static PropertyName ParameterSets {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_ParameterSets_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName EmptyIndexEntries {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_EmptyIndexEntries_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName InitialTrackDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_InitialTrackDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName FixedSizedDataLength {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_FixedSizedDataLength_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName IFrameAtPartitionStart {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_IFrameAtPartitionStart_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Key read the same way as the others. JPEG2000PictureCodingType below is a separate nested
    /// enum, and this getter does not use it.
    /// </summary>
    public static PropertyName JPEG2000PictureCoding {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_JPEG2000PictureCoding_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// ChannelStatusModeType below is a separate nested enum with the same name stem. This getter
    /// returns only the key, not a mode value.
    /// </summary>
    public static PropertyName ChannelStatusMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOp1aContainerWriter_ChannelStatusMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Creates and owns a new native Op1a writer. If the native constructor left an exception
    /// pending, it is thrown after the wrapper has taken ownership.
    /// </summary>
    public MxfOp1aContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_MxfOp1aContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Every member has a large explicit value, so default(AudioEditRates), which is 0, matches no
    /// named member. Fields or variables of this type must be assigned explicitly.
    /// </summary>
    public enum AudioEditRates {
      Default = 1684434036,
      Audio = 1635083369,
      Video = 1986618473
    }

    /// <summary>
    /// Values run from 1 to 4, so an uninitialized BodyPartitionType is 0 and names no member.
    /// Enum.IsDefined returns false for it.
    /// </summary>
    public enum BodyPartitionType {
      OpenIncomplete = 1,
      CloseIncomplete = 2,
      OpenComplete = 3,
      CloseComplete = 4
    }

    /// <summary>
    /// ChannelStatusOmmitWriting is the only negative member. Because ChannelStatusNone is 0,
    /// default(ChannelStatusModeType) is ChannelStatusNone, not the omit value.
    /// </summary>
    public enum ChannelStatusModeType {
      ChannelStatusOmmitWriting = -1,
      ChannelStatusNone = 0,
      ChannelStatusMinimum = 1,
      ChannelStatusStandard = 2,
      ChannelStatusFixed = 3,
      ChannelStatusStream = 4,
      ChannelStatusEssence = 5
    }

    /// <summary>
    /// Three members, each with a large explicit value. The default value 0 matches none of them.
    /// </summary>
    public enum EssenceDescriptors {
      CDCI = 1667523433,
      MPGV = 1836083062,
      XAVC = 2019653219
    }

    /// <summary>
    /// Plain integer sizes. Casting a member to int gives its listed number directly, and 0 is not
    /// a member.
    /// </summary>
    public enum FixedSizedDataDefaults {
      SONY_LEGACY_DATA_MAXIMUM = 2560,
      SONY_XAVC_DATA_MAXIMUM = 11776,
      OBRATIA_DATA_MAXIMUM = 4096
    }

    /// <summary>
    /// Five members with large explicit values. As with the other enums here, the default 0 is
    /// unnamed, so check with Enum.IsDefined before trusting a value cast from an integer.
    /// </summary>
    public enum JPEG2000PictureCodingType {
      IsoJpeg2000 = 1230196512,
      DigitialCinema = 1145262112,
      DigitialCinema2k = 1145262130,
      DigitialCinema4k = 1145262132,
      DigitialCinemaUndefined = 1145262165
    }
 
  }

  /// <summary>
  /// Adds no property keys of its own here, only the native lifetime members on top of
  /// MxfContainerWriter.
  /// </summary>
  public class MxfOp1aProgramContainerWriter : ContainerProperty.MxfContainerWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Same split as the Op1a writer: the base constructor is given this type's upcast pointer, and
    /// the raw pointer is kept in swigCPtr for this type's delete call.
    /// </summary>
    public MxfOp1aProgramContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfOp1aProgramContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero HandleRef rather than an exception.
    /// </summary>
    public static HandleRef getCPtr(MxfOp1aProgramContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The delete runs at most once per object: the lock, the cleared ownership flag and the zeroed
    /// handle together stop a repeat call from reaching it again.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfOp1aProgramContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owning constructor. Disposing the instance is what frees the native program writer.
    /// </summary>
    public MxfOp1aProgramContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_MxfOp1aProgramContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Serves as the base class of P2InternalContainerWriter below. When constructed through that
  /// subclass, this level receives an already-upcast pointer.
  /// </summary>
  public class MxfOp1bInternalContainerWriter : ContainerProperty.MxfContainerWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// When called from P2InternalContainerWriter, cPtr here is already the P2 pointer upcast to
    /// this type, and it is upcast once more before reaching MxfContainerWriter.
    /// </summary>
    public MxfOp1bInternalContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfOp1bInternalContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MxfOp1bInternalContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// When the object is a P2InternalContainerWriter, this runs second. The P2 Dispose has already
    /// cleared swigCMemOwn, so only this level's handle is zeroed and no delete is issued here.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfOp1bInternalContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owning constructor for a plain Op1b writer, with this type's delete used on disposal.
    /// </summary>
    public MxfOp1bInternalContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_MxfOp1bInternalContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Three-level chain: P2InternalContainerWriter, MxfOp1bInternalContainerWriter,
  /// MxfContainerWriter. Each level keeps its own typed handle to the same native object.
  /// </summary>
  public class P2InternalContainerWriter : ContainerProperty.MxfOp1bInternalContainerWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// Trace: cPtr goes through P2InternalContainerWriter_SWIGUpcast into the Op1b constructor,
    /// which upcasts that result again through its own SWIGUpcast call for MxfContainerWriter. This
    /// level stores the original cPtr.
    /// </summary>
    public P2InternalContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_P2InternalContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(P2InternalContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs first in the chain. If this object owns the native writer, the P2 delete is called with
    /// the most derived pointer, and the Op1b and base Dispose methods then find ownership already
    /// false.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_P2InternalContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// P2 keys are static on this class only. The inherited Op1b class exposes no keys of its own
    /// here.
    /// </summary>
    public static PropertyName DataSource {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_P2InternalContainerWriter_DataSource_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName UserClipName {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_P2InternalContainerWriter_UserClipName_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName XmlClipMetadata {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_P2InternalContainerWriter_XmlClipMetadata_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Read the same way as the other P2 keys: null for a zero native pointer, exception for a
    /// pending native error.
    /// </summary>
    public static PropertyName Thumbnail {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_P2InternalContainerWriter_Thumbnail_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Creates and owns a native P2 writer. Its pointer is passed down both upcast steps before the
    /// base constructor runs.
    /// </summary>
    public P2InternalContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_P2InternalContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Atom writer wrapper with three static keys alongside the usual lifetime members.
  /// </summary>
  public class MxfOpAtomContainerWriter : ContainerProperty.MxfContainerWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base gets the upcast pointer. This level keeps cPtr for its own delete.
    /// </summary>
    public MxfOpAtomContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfOpAtomContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MxfOpAtomContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the Atom-specific native function when owned, then lets the base clear its
    /// handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfOpAtomContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Static key with the standard read: native getter, unowned wrapper or null, then
    /// pending-exception check.
    /// </summary>
    public static PropertyName AncillaryDataType {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOpAtomContainerWriter_AncillaryDataType_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    public static PropertyName GrowingFileType {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOpAtomContainerWriter_GrowingFileType_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Like the other keys, each read performs a fresh native call and builds a new wrapper.
    /// </summary>
    public static PropertyName TapeName {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.ContainerProperty_MxfOpAtomContainerWriter_TapeName_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Owning constructor. The pending check follows the native allocation.
    /// </summary>
    public MxfOpAtomContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_MxfOpAtomContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Rd25 writer: only lifetime members here, no static keys.
  /// </summary>
  public class MxfRd25ContainerWriter : ContainerProperty.MxfContainerWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base gets the upcast pointer. This level keeps cPtr for its own delete.
    /// </summary>
    public MxfRd25ContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfRd25ContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null gives a zero HandleRef.
    /// </summary>
    public static HandleRef getCPtr(MxfRd25ContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes with the Rd25 native function, at most once, then defers to the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfRd25ContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Owning constructor for a native Rd25 writer.
    /// </summary>
    public MxfRd25ContainerWriter() : this(ModulePINVOKE.new_ContainerProperty_MxfRd25ContainerWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class MxfRd9ContainerWriter : ContainerProperty.MxfContainerWriter {
    /// <summary>
    /// Typed handle for the Rd9 native object, separate from the base class's upcast handle.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Wraps an existing native pointer. cMemoryOwn decides whether this wrapper's Dispose calls
    /// the Rd9 native delete.
    /// </summary>
    public MxfRd9ContainerWriter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.ContainerProperty_MxfRd9ContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null gives a zero HandleRef, so native calls receive a null pointer.
    /// </summary>
    public static HandleRef getCPtr(MxfRd9ContainerWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same once-only sequence as the other writers: lock, delete if owned, clear the flag and the
    /// handle, then run the base Dispose under the same lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_ContainerProperty_MxfRd9ContainerWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

  }

}

}
